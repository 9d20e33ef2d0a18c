/*
 * Copies the present-limit response field by field into a UserPresentInfo and broadcasts it as a
 * UI event instead of storing it. Only listeners of that event ever see these values.
 */
using ValbeRo;
using QWData;
using LitJson;
using UnityEngine;


/************************************************************************/
/*     响应用户赠送信息                                                                  */
/************************************************************************/
namespace DaldaDor
{
    public class RecvUserPresentInfo : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.protoUserPresentInfoResponse rsp = new FishStructs.protoUserPresentInfoResponse(msgdata);
            // A new object is built for each response, so a listener that kept an earlier snapshot
            // is not altered by a later one.
            var data  = new UserPresentInfo();
            data.presentDailyMaxTimes = rsp.presentDailyMaxTimes;
            data.leftTodayTimes = rsp.leftTodayTimes;
            data.leftTotalTimes = rsp.leftTotalTimes;
            data.leftPointToday = rsp.leftPointToday;
            data.leftPresentPriceToday = rsp.leftPresentPriceToday;
            data.costPoint = rsp.costPoint;
            data.curLevelMaxPoint = rsp.curLevelMaxPoint;
            data.presentSingleMaxPoint = rsp.presentSingleMaxPoint;

            EventSystem.sendEvent(Event_UI.recvUserPresentInfoNotify, data);

            return true;
        }

    }

}
