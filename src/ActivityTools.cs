/*
 * Orders activity entries by ACT_KEY ascending, returning -1, 0 or 1 as a sort comparison.
 */
using UnityEngine;
using DG.Tweening;
using ValbeRo;
using LanvoVex;
using QWData;

public class ActivityTools
{
    public static int sorFunc(tDictActivity a, tDictActivity b)
    {
        if (a.ACT_KEY == b.ACT_KEY)
            return 0;
        else if (a.ACT_KEY > b.ACT_KEY)
            return 1;
        else
            return -1;
    }
}
