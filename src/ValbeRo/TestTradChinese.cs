using System.Runtime.CompilerServices;
using UnityEngine;

namespace ValbeRo
{
    public class TestTradChinese
    {
        private int[] big5_unicode = s_big5_unicode ?? (s_big5_unicode = make());
        private static int[] s_big5_unicode;

        /// <summary>
        /// The table that Tools.TestTradChinese_make writes out: the sorted UTF-16 units of the
        /// double-byte Big5 characters that GB2312 lacks, the traditional forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] make()
        {
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            System.Text.Encoding big5 = System.Text.Encoding.GetEncoding(950);
            System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding(20936);
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            for (int high = 0xA1; high <= 0xF9; high++)
            {
                for (int low = 0x40; low <= 0xFE; low++)
                {
                    if (low > 0x7E && low < 0xA1)
                        continue;
                    string value = big5.GetString(new byte[] { (byte)high, (byte)low });
                    if (value.Length != 1 || value[0] == '?' || value[0] == '\uFFFD')
                        continue;
                    if (!gb2312.GetString(gb2312.GetBytes(value)).Equals(value))
                        list.Add(value[0]);
                }
            }
            list.Sort();
            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isInclude(string strValue)
        {
            TestTradChinese t = new TestTradChinese();
            return t.include(strValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool include(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return false;
            }
            string tmpCharArray = strValue;

            for (int i = 0; i < tmpCharArray.Length; i++)
            {
                char tmp = tmpCharArray[i];
                // Each UTF-16 code unit is checked on its own, and the scan stops at the first
                // match.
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
                // Indexes are non-negative array positions, so the sum cannot overflow for any
                // real array length.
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
