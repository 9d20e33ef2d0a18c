/*
 * Two opening modes: Single (1) and All (2).
 */
using System;

namespace QWData
{
    public enum WEALTH_OPEN_TYPE
    {
        Single = 1,
        All = 2,
    }
}
