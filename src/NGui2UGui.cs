/*
 * Converts NGUI colour markup "[rrggbb]text[-]" into Unity rich text
 * "<color=#rrggbb>text</color>". It walks the string one tagged run at a time and builds the
 * output in a shared static builder that is cleared on each call. If no complete tag is found, the
 * original string is returned unchanged. Any exception is logged and the input is returned.
 */
using System;
using UnityEngine;
using System.Text;



public static class NGui2UGui
{
    /// <summary>
    /// Shared by all calls; reset at the start of each conversion.
    /// </summary>
    private static StringBuilder sb = new StringBuilder();
    public static string ConvertColor(this string strNgui)
    {
        string str = strNgui;
        try
        {
            string chars = strNgui;
            sb.Length = 0;

            int sIndex = chars.IndexOf('[');
            int eIndex = -1;
            string foreStr = null;
            string anotherStr = null;

            while (true)
            {
                if (sIndex == -1)    //没有前置指令
                {
                    // Nothing converted yet means the input had no usable tag, so the original
                    // reference is returned.
                    if (sb.Length == 0)
                    {
                        return strNgui;
                    }
                    // At least one run was converted, so the unmatched remainder is kept as plain
                    // text.
                    sb.Append(chars);
                    break;
                }
                // This is the first ']' anywhere in the remaining text.
                eIndex = chars.IndexOf(']');
                if (eIndex == -1)
                {
                    if (sb.Length == 0)
                    {
                        return strNgui;
                    }
                    sb.Append(chars);
                    break;
                }
                // "[-]" closes the coloured run; without it the text is left as is.
                int eeIndex = chars.IndexOf("[-]");
                if (eeIndex == -1)
                {
                    if (sb.Length == 0)
                    {
                        return strNgui;
                    }
                    sb.Append(chars);
                    break;
                }

                sb.Append(chars.Substring(0, sIndex));
                foreStr = chars.Substring(sIndex + 1, eIndex - sIndex - 1);
                anotherStr = chars.Substring(eIndex + 1, eeIndex - eIndex - 1);
                // For "a[ff0000]red[-]b": sIndex 1, eIndex 8, eeIndex 12, giving
                // "a<color=#ff0000>red</color>", then chars becomes "b".
                sb.Append(anotherStr.setRGB(foreStr));

                //下一个指令
                chars = chars.Substring(eeIndex + 3);
                sIndex = chars.IndexOf('[');
            }

            str = sb.ToString();
        }
        catch (Exception e)
        {
            // For example, a ']' before '[' gives Substring a negative length, which throws and
            // lands here.
            Debug.LogError(e.Message);
            str = strNgui;
        }

        return str;
    }
}
