/*
 * Handles the treasure-detail reply. On result 0 it stores the data, notifies the UI, requests
 * banners from the top and sets the status to true. Result 151012 only raises a status event. Any
 * other code shows its mapped message and also sets the status to true.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor {
    /// <summary>
    /// 请求详细的回复
    /// </summary>
    public class RecvTreasureDetail : RecvmsgBase {
        protected override bool onRecv() {
            protoTreasureDetailResponse rsp = new protoTreasureDetailResponse(msgdata);
            if (rsp.nResult == 0) {
                MonoManagerBase<HappyWealthManager, IHappyWealthManager>.instance.SetHappyWealthUserData(rsp);
                EventSystem.sendEvent(Event_UI.RecHappyWealthRespone); // 新活动走这个分支
                // Passing true asks for banners starting at index 0.
                ReqmsgBase.getNewItem<ReqTreasureBulleting>().Req(true);
                DataModule<DataWealth>.instance.SetHappyWealthStatus(true);
            } else if (rsp.nResult == 151012) {
                EventSystem.sendEvent(Event_UI.RecHappyWealthStatus);
            } else {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(rsp.nResult));
                DataModule<DataWealth>.instance.SetHappyWealthStatus(true);
            }
            return true;
        }
    }
}
