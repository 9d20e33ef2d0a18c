/*
 * Links the gift data module to config and the network. InitData clears the data and adds one slot
 * for each activity config with type id 3. Status and claim requests are sent through message
 * objects. When a status reply arrives, SetCurGiftStatus updates the data and raises a UI event.
 */
using System.Collections.Generic;

using ValbeRo;
using QWData;
using LanvoVex;


public partial interface ISharpTimeGiftManager
{
    
}


public class SharpTimeGiftManager : ManagerBase<SharpTimeGiftManager, ISharpTimeGiftManager>, ISharpTimeGiftManager
{
    bool _isInit = false;

    public bool IsInit {
        get {
            return _isInit;
        }
    }

    public override void init()
    {
        InitData();
    }

    public void InitData()
    {
        QWData.DataModule<DataSharpTimeGift>.instance.clear();
        // Each matching config becomes a slot holding its key, reward id and time string. Reward
        // gold is filled in later by SetCurGiftStatus.
        List<tDictActivity> dictList = new List<tDictActivity>(ManagerBase<DictManager, IDictManager>.instance.getConfigsById<tDictActivity>(tDictActivity.ItemDefine.ACT_TYPEID, 3u));
        int count = dictList.Count;
        int index = 0;
        tDictActivity dict;
        SharpTimeGiftCellData cellData;
        for ( ; index < count; ++index) {
            dict = dictList[index];
            cellData = new SharpTimeGiftCellData();
            cellData.key = dict.ACT_KEY;
            cellData.rewardId = dict.REWARD_ID;
            cellData.time = dict.time;
            QWData.DataModule<DataSharpTimeGift>.instance.AddGiftItem(cellData);
        }
        // The flag is set only after all slots have been added.
        _isInit = true;
    }

    public void SendSharpTimeGiftStatusReq()
    {
        ReqmsgBase.getNewItem<DaldaDor.ReqSharpTimeGiftStatus>().req();
    }

    /// <summary>
    /// The data is updated before the event is raised, so listeners read the new statuses.
    /// </summary>
    public void SetCurGiftStatus(int key, int status)
    {
        DataModule<DataSharpTimeGift>.instance.SetCurGiftStatus(key, status);
        EventSystem.sendEvent(Event_UI.recvSharpTimeGiftStatus);
    }

    public void SendReceiveSharpTimeGift()
    {
        ReqmsgBase.getNewItem<DaldaDor.ReqReceiveSharpTimeGift>().req();
    }
}
