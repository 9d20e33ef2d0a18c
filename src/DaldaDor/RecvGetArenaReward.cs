/*
 * Decodes the arena reward response and forwards only its reward id, cast to int, to ArenaManager
 * for the claim notice.
 */
using FishStructs;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class RecvGetArenaReward : RecvmsgBase
    {
        public RecvGetArenaReward()
        {

        }

        protected override bool onRecv()
        {
            ArenaRewardRespone msg = new ArenaRewardRespone(msgdata);

            ArenaManager.instance.OnRecvGetArenaReward((int)msg.reward_id);

            return true;
        }
    }
}
