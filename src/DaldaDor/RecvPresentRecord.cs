/*
 * Builds a PresentPropsInfo from a present record reply: the list type is cast from the reply's
 * type, each record becomes a PresentPropsRecordInfo, and one UI event carries the whole set.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvPresentRecord : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoPresentRecordResponseV1 response = new FishStructs.protoPresentRecordResponseV1(msgdata);

            PresentPropsInfo info = new PresentPropsInfo();
            info.recordType = (PresentRecodeType)response.type;

            for (int i = 0; i < response.infoList.Count; i++)
            {
                PresentPropsRecordInfo dInfo = new PresentPropsRecordInfo();

                dInfo.uin = response.infoList[i].uin;

                dInfo.nick = response.infoList[i].nick;

                dInfo.time = response.infoList[i].time;

                dInfo.itemTypeId = response.infoList[i].itemTypeId;

                dInfo.param = response.infoList[i].reserve1;

                // The sign of num decides direction: a negative count is a give, stored as its
                // positive size, so -3 becomes Type_Give with num 3, while zero or positive counts
                // are receives kept as sent.
                if (response.infoList[i].num < 0)
                {
                    dInfo.recordType = PresentRecodeType.Type_Give;
                    dInfo.num = -1 * response.infoList[i].num;
                }
                else
                {
                    dInfo.recordType = PresentRecodeType.Type_Receive;
                    dInfo.num = response.infoList[i].num;
                }

                info.infoList.Add(dInfo);
            }
            EventSystem.sendEvent(Event_UI.recvPresentBarbetteRecordNotify, info);

            return true;
        }
    }
}
