/*
 * Reports whether a string holds any character found in an int table that is built once and shared
 * by all instances. The static isInclude makes an instance, whose include walks the characters in
 * order, binary-searches each one, and logs and stops at the first hit.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace ValbeRo
{
    public class TestTradChinese
    {
        // The table that Tools.TestTradChinese_make writes out, made once.
        private int[] big5_unicode = s_big5_unicode ?? (s_big5_unicode = Tools.TestTradChinese_make.table());
        private static int[] s_big5_unicode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isInclude(string strValue)
        {
            TestTradChinese t = new TestTradChinese();
            return t.include(strValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool include(string strValue)
        {
            // Null or empty input has no characters to match, so it gives false.
            if (string.IsNullOrEmpty(strValue))
            {
                return false;
            }
            string tmpCharArray = strValue;

            for (int i = 0; i < tmpCharArray.Length; i++)
            {
                char tmp = tmpCharArray[i];
                // The char widens to its UTF-16 code unit for the search.
                if (testKey(tmp))
                {
                    Debug.Log(string.Format("find the key = 0x{0:X4} {1}", (int)tmp, tmp));
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool testKey(int key)
        {
            int first = 0;
            int last = big5_unicode.Length - 1;
            while (first <= last)
            {
                // The halving finds a value only if the table is in ascending order. For example,
                // with five entries it probes index 2 first.
                int k = (first + last) / 2;
                if (key < big5_unicode[k])
                {
                    last = k - 1;
                }
                else if (key > big5_unicode[k])
                {
                    first = k + 1;
                }
                else
                {
                    return true;//找到了數值
                }
            }
            return false;
        }
    }
}
