/*
 * Formats mall broadcasts: only a message with exactly one '|', such as "name|item" or "text|", is
 * shown, as two colored parts; any other shape shows an empty string.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class BroadcastItemMall : BroadcastItem
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override string msgFormat(string str) {
        string[] strArray = str.Split(new char[] { '|' });
        switch (strArray.Length)
        {
            case 0:
                return string.Empty;

            case 2:
                return string.Format("{0}{1}", StringTools.setRGB(strArray[0], "FFFF00"), StringTools.setRGB(strArray[1], "FF0000"));
        }
        return string.Empty;
    }
}
