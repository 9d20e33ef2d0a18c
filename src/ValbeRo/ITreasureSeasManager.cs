/*
 * Request methods for page info and treasure by uint tid, plus titles.
 */
using UnityEngine;
using FishStructs;

namespace ValbeRo
{
    public interface ITreasureSeasManager
    {
        void ReqPageInfo(uint tid);

        void ReqTitles();

        void ReqGetTreasure(uint tid);
    }
}
