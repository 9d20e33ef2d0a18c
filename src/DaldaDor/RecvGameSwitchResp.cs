/*
 * Parses the game server's switch response from the raw message and forwards its data to the
 * switch manager as game-server switches.
 */
using UnityEngine;
using ValbeRo;

namespace DaldaDor
{
    public class RecvGameSwitchResp : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.GameSvrSwitchRespone data = new FishStructs.GameSvrSwitchRespone(msgdata);
            ManagerBase<SwitchManager, ISwitchManager>.instance.OnRecvSwitch(data.data.ToArray(), SEVER_TYPE.GAME_SERVER);
            return true;
        }
    }
}
