/*
 * Issues the three treasure requests: page info by tid, tab titles, and a draw by tid. Each method
 * gets a request object of the matching type from ReqmsgBase.getNewItem and calls its req method.
 */
using ValbeRo;
using UnityEngine;

namespace ValbeRo
{
    public class TreasureSeasManager : MonoManagerBase<TreasureSeasManager, ITreasureSeasManager>, ITreasureSeasManager
    {
        public void ReqPageInfo(uint tid)
        {
            ReqTreasureItemInfo newReq = ReqmsgBase.getNewItem<ReqTreasureItemInfo>();
            newReq.req(tid);
        }

        public void ReqTitles()
        {
            ReqTreasureTitle newReq = ReqmsgBase.getNewItem<ReqTreasureTitle>();
            newReq.req();
        }

        public void ReqGetTreasure(uint tid)
        {
            ReqGetTreasure newReq = ReqmsgBase.getNewItem<ReqGetTreasure>();
            newReq.req(tid);
        }
    }
}
