/*
 * Sorts arena reward entries ascending by minRank, so the entry with the smallest minRank comes
 * first.
 */
using System;
using System.Collections.Generic;
using FishStructs;
using QWData;

namespace QWData
{
    public class protoArenaRewardInfoSortComparer : IComparer<protoArenaRewardInfo>
    {
        public int Compare(protoArenaRewardInfo x, protoArenaRewardInfo y)
        {
            return x.minRank.CompareTo(y.minRank);
        }
    }
}
