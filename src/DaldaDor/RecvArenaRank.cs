/*
 * Decodes an arena ranking response from the received bytes and hands it to ArenaManager, which
 * republishes it as a UI event.
 */
using DG.Tweening;
using FishStructs;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class RecvArenaRank : RecvmsgBase
    {
        public RecvArenaRank()
        {

        }

        protected override bool onRecv()
        {
            ArenaRankResponeNew msg = new ArenaRankResponeNew(msgdata);

            ArenaManager.instance.OnRecvArenaRank(msg);

            return true;
        }
    }
}
