/*
 * Comparers that sort rank entries ascending by their rank field, so rank 1 comes before rank 2
 * when passed to List.Sort.
 */
using System;
using System.Collections.Generic;
using FishStructs;
using QWData;
using LitJson;
using ValbeRo;

namespace QWData
{
    public class sRankDataSortComparer : IComparer<sRankData>
    {
        public int Compare(sRankData x, sRankData y)
        {
            return x.rank.CompareTo(y.rank);
        }
    }
    public class MyRankDataSortComparer : IComparer<MyRankData>
    {
        public int Compare(MyRankData x, MyRankData y)
        {
            return x.rank.CompareTo(y.rank);
        }
    }
}
