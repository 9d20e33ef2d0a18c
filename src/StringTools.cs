/*
 * String extension helpers for null checks, equality, localisation lookup and wrapping text in
 * Unity rich-text colour tags.
 */
using System;

using UnityEngine;
using ValbeRo;

/// <summary>
/// 把string系统类加强
/// </summary>
public static class StringTools
{
    public static bool IsNullOrEmpty(this string obj)
    {
        return String.IsNullOrEmpty(obj);
    }

    public static bool Equals(this string obj, string str)
    {
        return string.Equals(obj, str);
    }

    public static string setLangKey(this string obj,int code)
    {
        // The receiver string is ignored; only the code selects the returned text.
        return LanguageManager.instance.getString(code);
    }


    /// <summary>
    /// 设置颜色
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="rgb"></param>
    /// <returns></returns>
    public static string setRGB(this string obj, string rgb)
    {
        // The rgb text is placed after '#' unchecked: "hi".setRGB("ff0000") gives
        // "<color=#ff0000>hi</color>".
        return string.Format("<color=#{1}>{0}</color>",obj,rgb);
    }

    public static string setRGB(this string obj, Color color)
    {
        // Same tag, with the hex produced by toHex16.
        return string.Format("<color=#{1}>{0}</color>", obj, color.toHex16());
    }
}
