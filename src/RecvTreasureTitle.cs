/*
 * Turns the chest-title reply into one TreasureToggleInfo per list entry, added to
 * DataTreasureSeas in list order, then raises recvTreasureToggleTitle with no payload.
 */
using ValbeRo;
using UnityEngine;
using QWData;
using DG.Tweening;
using FishStructs;

public class RecvTreasureTitle : RecvmsgBase
{
    public RecvTreasureTitle()
    {
    }

    
    protected override bool onRecv()
    {
        var info = new protoQueryTreasureChestTitleRespone(msgdata);
        int i = 0;
        while (i<info.title_list.Count)
        {
            var treasureToggleInfo = new TreasureToggleInfo();
            treasureToggleInfo.priority = info.title_list[i].is_default;
            treasureToggleInfo.title = info.title_list[i].title;
            treasureToggleInfo.acti_id = info.title_list[i].lottery_id;
            DataModule<DataTreasureSeas>.instance.AddToggleItem(treasureToggleInfo);
            i++;
        }
      
      
        // The event is sent after the loop, so listeners see the whole list; it is also sent when
        // the list is empty.
        EventSystem.sendEvent(Event_UI.recvTreasureToggleTitle, null);
        return true;
    }
}
