/*
 * Static helpers for a Unity client: enum lookup, screen-visibility and angle math, tick and epoch
 * time values, Chinese money and numeral formatting, regex input checks, hashing, random strings,
 * Android clipboard access and byte-size text. The class holds no fields, so no call depends on an
 * earlier one. A few methods chain inside it: formateMoney dispatches to two private formatters,
 * TransToCapital reverses its input through ReversalStr, timeOut and getNowTime convert through
 * getTimeByTicket, the one-argument angle measures from Vector3.up, and IsAtScreen finds its
 * camera through GetCamera.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Text;

public class GlobalTool
{
    /// <summary>
    /// Chooses the branch taken in formateMoney; any other int cast to this type reaches that
    /// method's default branch.
    /// </summary>
    public enum FormateMoneyType
    {
        TypeWestern = 0,
        TypeChinessForShort = 1,
        TypeFloatW = 2,
    }

    /// <summary>
    /// Scans every declared value of T in the order Enum.GetValues returns them and returns the
    /// first whose Convert.ToInt32 equals value, so an unmatched int yields defValue rather than an
    /// undefined enum member.
    /// </summary>
    public static T getEnumValue<T>(int value, T defValue) where T : struct, IConvertible
    {
        foreach (T enumItem in Enum.GetValues(typeof(T)))
        {
            if (value == Convert.ToInt32(enumItem))
            {
                return enumItem;
            }
        }

        return defValue;
    }

    public static string GetDescription(System.Enum value)
    {
        // Looks up the enum's field by its ToString name and prefers the first
        // DescriptionAttribute on it, falling back to the member name when none is declared.
        FieldInfo fi = value.GetType().GetField(value.ToString());

        DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

        if (attributes.Length > 0)
        {
            return attributes[0].Description;
        }
        else
        {
            return value.ToString();
        }
    }

    public static bool IsAtScreen(string cameraName, Vector3 pos, float offset)
    {
        var c = GetCamera(cameraName);
        if (c == null)
        {
            return false;
        }
        // After projection x and y are in screen pixels; the point counts as visible while both
        // stay within offset pixels outside the screen, e.g. with offset 50 and a 1920-wide screen
        // any x from -50 to 1970 passes.
        pos = c.WorldToScreenPoint(pos);
        if (pos.x < -offset)
        {
            return false;
        }
        if (Mathf.Abs(pos.x) > Screen.width + offset)
        {
            return false;
        }
        if (Mathf.Abs(pos.y) > Screen.height + offset)
        {
            return false;
        }
        if (pos.y < -offset)
        {
            return false;
        }

        return true;
    }

    public static Camera GetCamera(string cameraName)
    {
        // Compares names exactly against the currently listed cameras and returns the first match,
        // or null when none matches.
        for (int i = 0; i < Camera.allCamerasCount; i++)
        {
            if (Camera.allCameras[i].name.Equals(cameraName))
            {
                return Camera.allCameras[i];
            }

            if (i >= Camera.allCamerasCount - 1)
            {
                return null;
            }
        }

        return null;
    }

    public static float timeOut(long startTime)
    {
        // Gives the seconds elapsed since a DateTime.Now.Ticks value recorded earlier, e.g. one
        // taken from DateTime.Now.Ticks before a load.
        return getTimeByTicket(DateTime.Now.Ticks - startTime);
    }

    public static float getTimeByTicket(long time)
    {
        // A tick is 100 ns, so dividing by 10,000,000 gives seconds, e.g. 25,000,000 ticks become
        // 2.5.
        return time * 1f / (10000 * 1000);
    }

    public static float getNowTime()
    {
        return getTimeByTicket(DateTime.Now.Ticks);
    }

    public static float angle(Vector3 from, Vector3 to)
    {
        // Vector3.Angle only returns 0 to 180; a negative z on the cross product flips it to 360
        // minus the angle, giving a full 0 to 360 range in the XY plane, e.g. from up (0,1,0) to
        // right (1,0,0) the cross z is -1, so 90 becomes 270.
        var result = Vector3.Angle(from, to);

        var c = Vector3.Cross(from, to);

        if (c.z < 0)
        {
            result = 360 - result;
        }

        return result;
    }

    public static float angle(Vector3 v)
    {
        return angle(Vector3.up, v);
    }

    public static long timeSpan()
    {
        // Builds a millisecond Unix timestamp: whole UTC seconds since 1970 times 1000, plus the
        // millisecond part of the local clock.
        var ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);

        long t = System.Convert.ToInt64(Math.Floor(ts.TotalSeconds));

        t = t * 1000;
        t += DateTime.Now.Millisecond;

        return t;
    }

    public static float lengthOfText(Text text, string str = "")
    {
        float len = 0;

        Font ft = text.font;

        int fontsize = text.fontSize;

        CharacterInfo info;

        if (string.IsNullOrEmpty(str))
        {
            str = text.text;
        }

        // Glyphs must be requested at this size and style before GetCharacterInfo can report their
        // advance; the summed advances give the rendered width in pixels of the text, or of str
        // when one is given.
        ft.RequestCharactersInTexture(str, fontsize, text.fontStyle);

        for (int i = 0; i < str.Length; i++)
        {
            ft.GetCharacterInfo(str[i], out info, fontsize, text.fontStyle);

            len += info.advance;
        }

        return len;
    }

    public static string formateMoney(long money, FormateMoneyType type = FormateMoneyType.TypeChinessForShort)
    {
        string ret = "";

        switch (type)
        {
            case FormateMoneyType.TypeWestern:
                // N0 adds culture group separators and drops decimals, e.g. 1234567 becomes
                // "1,234,567".
                ret = string.Format("{0:N0}", money);
                break;
            case FormateMoneyType.TypeChinessForShort:
                ret = formateChinessForShort(money);
                break;
            case FormateMoneyType.TypeFloatW:
                ret = formateChinessForShortFloat(money);
                break;
            default:
                ret = "未定义格式";
                break;
        }

        return ret;
    }

    private static string formateChinessForShort(long money)
    {
        string str = string.Empty;

        long denominator = 10000;

        if (money >= denominator)
        {
            if (money >= 10000)
            {
                // Integer division drops the remainder, e.g. 123456 becomes "12万"; values below
                // 10000, negatives included, are shown unchanged.
                long showValue = (money / 10000);

                str = string.Format("{0}万", showValue);
            }
        }
        else
        {
            str = money.ToString();
        }

        return str;
    }

    private static string formateChinessForShortFloat(long money)
    {
        string str = string.Empty;

        long denominator = 10000;

        float showValue;


        if (money >= denominator)
        {
            if (money >= 10000)
            {
                // Float division keeps the remainder, e.g. 123456 becomes "12.3456万".
                showValue = (money / 10000f);

                str = string.Format("{0}万", showValue);
            }
        }
        else
        {
            str = money.ToString();
        }

        return str;
    }

    public static string TransToCapital(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        string[] arrCapital = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖", "拾" };
        string[] arrTH = new string[] { "", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟", "万" };  //字元關聯集合

        // int.Parse throws on non-digit text or values beyond int range; the parsed value is used
        // only to catch zero, while the digits themselves come from the string.
        int intConvertData = int.Parse(value);  //要轉換的數字

        if (intConvertData == 0)  //若要轉換的數字等於 0 直接回傳
            return arrCapital[0];

        string stringConvertResult = string.Empty;  //輸出最後轉換結果的字串
        int intElement = 0;  //代表每一位要轉換數字

        // After reversal, index i is the power of ten of each digit, which is why arrTH[i] is the
        // unit for that position.
        string stringValue = ReversalStr(value);  //將要轉換的數字前後位置反排順序

        for (int i = 0; i < stringValue.Length; i++)
        {
            intElement = int.Parse(stringValue.Substring(i, 1));

            // A zero digit writes 零 only when the next lower digit is nonzero, so a run of zeros
            // gives a single 零 and trailing zeros give none, e.g. "105" becomes 壹佰零伍 while "100"
            // becomes 壹佰.
            if (intElement == 0)
            {
                if (i == 4 || i == 8)  //萬位與億位
                {
                    if (int.Parse(stringValue.Substring(i - 1, 1)) != 0)
                    {
                        stringConvertResult = arrCapital[intElement] + stringConvertResult;
                    }

                    // For numbers of up to eight digits 万 is still written when its own digit is
                    // zero, e.g. "1000000" becomes 壹佰万; for longer numbers it is left to the
                    // branch below so that an all-zero 万 group gives only 亿.
                    if (stringValue.Length <= 8 || i != 4)
                    {
                        stringConvertResult = arrTH[i] + stringConvertResult;
                    }
                }
                else if (i != 0 && int.Parse(stringValue.Substring(i - 1, 1)) != 0)
                {
                    stringConvertResult = arrCapital[intElement] + stringConvertResult;
                }
            }
            else if (stringValue.Length > 8 && i > 4 && i < 8 && !stringConvertResult.Contains(arrTH[4]))
            {
                stringConvertResult = arrCapital[intElement] + arrTH[i] + arrTH[4] + stringConvertResult;
            }
            else
            {
                stringConvertResult = arrCapital[intElement] + arrTH[i] + stringConvertResult;
            }
        }

        return stringConvertResult;  //最後回傳最後轉換的輸出集合字串
    }

    private static string ReversalStr(object str)
    {
        string strReturn = string.Empty;
        string strValue;

        // Copies characters from last to first, one per step; the argument must be a string for
        // the casts to succeed.
        for (int i = ((string)str).Length - 1; i >= 0; i--)  //反排數字字串 (順序 從右到左)
        {
            strValue = ((string)str).Substring(i, 1); //每次只拿一位數

            strReturn += strValue;  //接續放入反排後要回傳的字串
        }

        return strReturn;  //回傳反排後的數字字串
    }

    /// <summary>
    /// 判断是否包含汉字
    /// </summary>
    /// <param name="value">判断的字符</param>
    /// <returns>返回判断结果。true：包含汉字 false：不包含汉字</returns>
    public static bool validateChineseAction(string value)
    {
        // Matches if any character falls in U+4E00 to U+9FA5, the common CJK ideograph block, not
        // only when the whole string does.
        Regex regex = new Regex("[\u4e00-\u9fa5]+");
        if (regex.IsMatch(value))
            return true;
        return false;
    }

    /// <summary>
    /// 判断是否全为汉字或数字或字母
    /// </summary>
    /// <param name="value">判断的字符</param>
    /// <returns>返回判断结果。true：是汉字或数字或字母 false：不是</returns>
    public static bool ValidateChineseEnglishNum(string value)
    {
        // Anchors require every character to be a CJK ideograph, ASCII letter or digit, and +
        // rejects the empty string.
        Regex regex = new Regex("^[\u4e00-\u9fa5A-Za-z0-9]+$");
        if (regex.IsMatch(value))
        {
            return true;
        }
        return false;
    }

    //  验证身份证号(15位或18位数字)  
    public static bool ValidateId(string text)
    {
        // Checks length and characters only: 15 digits, 18 digits, or 17 digits followed by X or
        // x; no checksum digit is verified.
        Regex regex = new Regex(@"(^\d{15}$)|(^\d{18}$)|(^\d{17}(\d|X|x)$)");
        if (regex.IsMatch(text))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static bool IsPhoneNum(string phone)
    {
        // Accepts exactly eleven digits starting with 1.
        Regex regex = new Regex(@"^1\d{10}$");
        return regex.IsMatch(phone);
    }

    public static string GetMD5(string inputStr)
    {
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] bytes = Encoding.UTF8.GetBytes(inputStr);
        byte[] hashBytes = md5.ComputeHash(bytes, 0, bytes.Length);
        string result = "";
        for (int i = 0; i < hashBytes.Length; i++)
        {
            // Formats each byte as lowercase hex padded to two characters, e.g. 0x0A becomes "0a",
            // so 16 hash bytes give 32 characters.
            result += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }

        result = result.PadLeft(32, '0');
        md5.Clear();

        return result;
    }

    public static void onCopyStr(string Url)
    {
        // Reaches the current Android activity through UnityPlayer via JNI and calls a Java method
        // named CopyTextToClipboard on it, which that activity must define; the using blocks
        // release the Java references.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("CopyTextToClipboard", Url);
            }
        }
    }

    /// <summary>
    /// 时间戳转时间
    /// </summary>
    /// <param name="timestamp"></param>
    /// <returns></returns>
    public static DateTime UnixTimestampToDateTime(long timestamp)
    {
        DateTime converted = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // Treats timestamp as seconds since the UTC epoch and converts the result to local time.
        return converted.AddSeconds(timestamp).ToLocalTime();
    }

    public static string decimalFormatter(float value, int bit)
    {
        // Truncates rather than rounds the fractional digits to bit places, e.g. 3.14159 with bit
        // 2 gives "3.14"; text without a '.' separator, such as exponent forms or comma-decimal
        // cultures, is returned unchanged.
        string str = String.Format("{0}", value);

        string[] frontFormat = str.Split('.');

        string endFormat;

        if (frontFormat.Length == 2)
        {
            endFormat = frontFormat[1];

            if (endFormat.Length > bit)
            {
                endFormat = endFormat.Substring(0, bit);

                str = String.Format("{0}.{1}", frontFormat[0], endFormat);
            }
        }

        return str;
    }

    public static string decodeBase64(string msg)
    {
        // FromBase64String throws FormatException on invalid input; the bytes are then read with
        // the platform's default encoding.
        byte[] bytes = System.Convert.FromBase64String(msg);
        return Encoding.Default.GetString(bytes);
    }

    public static string GetRandomString(int length, bool useNum, bool useLow, bool useUpp, bool useSpe, string custom)
    {
        byte[] b = new byte[4];

        RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

        string s = null, str = custom;

        // The pool is custom followed by each enabled set, and characters repeated in custom are
        // picked more often; an empty pool makes the Length or modulo step below throw.
        if (useNum == true) { str += "0123456789"; }
        if (useLow == true) { str += "abcdefghijklmnopqrstuvwxyz"; }
        if (useUpp == true) { str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; }
        if (useSpe == true) { str += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~"; }

        // With length 0 the loop never runs and null is returned, because s starts as null.
        for (int i = 0; i < length; i++)
        {
            rng.GetBytes(b);
            // Four cryptographic random bytes form a uint that is reduced modulo the pool size to
            // choose one character.
            int index = (int)(BitConverter.ToUInt32(b, 0) % (uint)str.Length);
            s += str.Substring(index, 1);
        }

        return s;
    }

    public static string GetAssetPath()
    {
        // Builds the jar:file URL form for the assets folder inside an Android package, used to
        // read bundled files through a URL.
        return "jar:file://" + Application.dataPath + "!/assets/";
    }

    public static string TransforTime(TimeSpan ts)
    {
        StringBuilder sb = new StringBuilder();

        // All four units are always written, zeros included, e.g. 1 day 2 h 3 min 4 s gives
        // "1天2小时3分钟4秒".
        sb.Append(ts.Days + "天");

        sb.Append(ts.Hours + "小时");

        sb.Append(ts.Minutes + "分钟");

        sb.Append(ts.Seconds + "秒");

        return sb.ToString();
    }

    public static bool IsIPCheck(string ip)
    {
        // Dotted IPv4 with each octet 0 to 255; leading zeros such as "01" or "001" are accepted.
        return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
    }

    public static bool IsEmailCheck(string text)
    {
        // The local part must start and end with a letter or digit, each domain label must too,
        // and the final label is 2 to 9 letters.
        Regex regex = new Regex(@"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");
        return regex.IsMatch(text);
    }

    public static bool IsAndroid()
    {
        // Returns false whatever the platform, as do the three checks below, so callers branching
        // on them always take the non-mobile path.
        return false;
    }

    public static bool IsiOS()
    {
        return false;
    }

    public static bool IsAndroidNotEditor()
    {
        return false;
    }

    public static bool IsiOSNotEditor()
    {
        return false;
    }

    public static void ExecAllFunctions<T>() where T : class
    {
        Type type = typeof(T);

        BindingFlags f = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        MethodInfo[] methodList = type.GetMethods(f);

        // Requires a public parameterless constructor; the instance is passed to every call, and
        // static methods ignore it.
        object obj = Activator.CreateInstance(type);

        // Runs every public method declared on T itself that takes no arguments, property getters
        // included since GetMethods lists accessors, in reflection order, and discards any return
        // values.
        foreach (MethodInfo method in methodList)
        {
            int len = method.GetParameters().Length;

            if (len == 0)
            {
                method.Invoke(obj, null);
            }
        }
    }

    public static bool Root2(float a, float b, float c, out float result1, out float result2)
    {
        // a equal to 0 is not a quadratic, so both outputs are zeroed and false returned; a
        // negative discriminant likewise means no real roots.
        if (a == 0)
        {
            result1 = 0;  result2 = 0;

            return false;
        }

        float t = (b * b - 4 * a * c);

        if (t < 0)
        {
            result1 = 0; result2 = 0;
            return false;
        }

        // result1 takes the plus root, e.g. a=1, b=-3, c=2 gives a discriminant of 1 and roots 2
        // and 1.
        result1 = (-b + (float)Math.Sqrt(t)) / (2 * a);
        result2 = (-b - (float)Math.Sqrt(t)) / (2 * a);

        return true;
    }

    public static string GetBytesReadable(long i)
    {
        // Get sign
        string sign = (i < 0 ? "-" : "");

        // Determine the suffix and readable value
        string suffix;
        double readable;
        // Each tier shifts the value to 1024 times its unit, and the division by 1024 after the
        // chain adds the fraction, e.g. 3,145,728 reaches the MB tier, shifts to 3072, divides to
        // 3 and prints "3 MB".
        if (i >= 0x1000000000000000)
        {
            // Exabyte
            suffix = "EB";
            readable = (i >> 50);
        }
        else if (i >= 0x4000000000000)
        {
            // Petabyte
            suffix = "PB";
            readable = (i >> 40);
        }
        else if (i >= 0x10000000000)
        {
            // Terabyte
            suffix = "TB";
            readable = (i >> 30);
        }
        else if (i >= 0x40000000)
        {
            // Gigabyte
            suffix = "GB";
            readable = (i >> 20);
        }
        else if (i >= 0x100000)
        {
            // Megabyte
            suffix = "MB";
            readable = (i >> 10);
        }
        else if (i >= 0x400)
        {
            // Kilobyte
            suffix = "KB";
            readable = i;
        }
        else
        {
            // Values below 1024 print as whole bytes with no fraction.
            return i.ToString(sign + "0 B"); // Byte
        }
        // Divide by 1024 to get fractional value
        readable = (readable / 1024);
        // Return formatted number with suffix
        return sign + readable.ToString("0.### ") + suffix;
    }
}
