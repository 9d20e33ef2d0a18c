/*
 * Parses a gain-money notification and passes the parsed message, as is, to
 * FishDiamondEffectNotify listeners. It then returns whatever the base onRecv returns.
 */
using QWData;
using ValbeRo;
using QWUI;
using UnityEngine;
using UnityEngine.UI;


namespace DaldaDor
{
    public class RecvUserGainMoneyNotify: RecvmsgBase
    {
        public RecvUserGainMoneyNotify()
            : base()
        {
        }

        protected override bool onRecv()
        {
            FishStructs.protoUserGainMoneyNotify respone= new FishStructs.protoUserGainMoneyNotify(msgdata);
            EventSystem.sendEvent(Event_GAME.FishDiamondEffectNotify, respone);
            return base.onRecv();
        }

    }
}
