/*
 * Writes a value with thousands separators and no decimals, e.g. 1234567 as "1,234,567" in English
 * cultures.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 以千位分隔格式显示数字的text;
/// </summary>
public static class NumText
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void setNumber(this Text obj,object value) {
        obj.text =string.Format("{0:N0}" ,value);
    }
   
}
