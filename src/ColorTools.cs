/*
 * Packs a Color into an RGBA int, one byte per channel, then drops alpha and prints red, green and
 * blue as six uppercase hex digits.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public static class ColorTools
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string toHex16(this Color color)
    {
        // The mask clears the bits that the shift sign-extends: opaque red 0xFF0000FF becomes
        // "FF0000".
        int num = ColorToInt(color) >> 8 & 16777215;
        return DecimalToHex(num);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int ColorToInt(Color c)
    {
        int color = 0;
        color |= Mathf.RoundToInt(c.r * 255) << 24; //255
        color |= Mathf.RoundToInt(c.g * 255) << 16; //255
        color |= Mathf.RoundToInt(c.b * 255) << 8; //255
        color |= Mathf.RoundToInt(c.a * 255); //255
        return color;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string DecimalToHex(int num)
    {

        num &= 16777215;
        return num.ToString("X6");
    }
}
