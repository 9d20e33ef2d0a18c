/*
 * Copies the type, vip, level, total recharge, per-time limit and reverse2 fields of a present
 * condition reply into a PresentPropsCondition and raises it as a UI event, storing nothing here.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvPresentCond : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoPresentCondResponse response = new FishStructs.protoPresentCondResponse(msgdata);

            PresentPropsCondition info = new PresentPropsCondition();
            info.type = response.type;

            info.vip = response.vip;

            info.level = response.level;

            info.totalRecharge = response.totalRecharge;

            info.presentLimitEveryTime = response.presentLimitEveryTime;

            info.reverse2 = response.reverse2;

            EventSystem.sendEvent(Event_UI.recvPresentBarbetteCondNotify, info);

            return true;
        }
    }
}
