using System.Runtime.CompilerServices;

namespace Tools
{
	public partial class TestTradChinese_make
	{
		/// <summary>
		/// Filled by init(), which must run before test1 or test2; each item pairs value1 with
		/// value2, and only pairs that differ are written out.
		/// </summary>
		private System.Collections.Generic.List<CItem> _data;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool testTradChinese(string strValue)
		{
			TestTradChinese_make testTradChinese_= (new TestTradChinese_make());
			return testTradChinese_.isTradChinese(strValue);
		}

		/// <summary>
		/// The argument is never examined and the result is always false; the only effect is
		/// rewriting d:\2.txt with the differing pairs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isTradChinese(string strValue)
		{
			init();
			test2();
			return false;
		}

		/// <summary>
		/// One item per double-byte Big5 character: id is its Big5 code, value2 the character,
		/// value1 the same character passed through GB2312, which turns a character that GB2312
		/// lacks (a traditional form) into '?'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{
			System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
			System.Text.Encoding big5 = System.Text.Encoding.GetEncoding(950);
			System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding(20936);
			_data = new System.Collections.Generic.List<CItem>();
			for (int high = 0xA1; high <= 0xF9; high++)
			{
				for (int low = 0x40; low <= 0xFE; low++)
				{
					if (low > 0x7E && low < 0xA1)
						continue;
					string value = big5.GetString(new byte[] { (byte)high, (byte)low });
					// Unassigned codes decode to a replacement character and are left out.
					if (value.Length != 1 || value[0] == '?' || value[0] == '\uFFFD')
						continue;
					CItem item = new CItem();
					item.id = (high << 8) | low;
					item.value1 = gb2312.GetString(gb2312.GetBytes(value));
					item.value2 = value;
					_data.Add(item);
				}
			}
		}

		/// <summary>
		/// The table test1 writes out, which ValbeRo.TestTradChinese reads: the sorted UTF-16 units
		/// of the Big5 characters that GB2312 lacks, the traditional forms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int[] table()
		{
			TestTradChinese_make make = new TestTradChinese_make();
			make.init();
			System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
			foreach (CItem current in make._data)
			{
				if (!current.value1.Equals(current.value2))
					list.Add(current.value2[0]);
			}
			list.Sort();
			return list.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void test1()
		{
			System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
			foreach (CItem current in _data)
			{
				if (!current.value1.Equals(current.value2))
				{
					// Only the first UTF-16 unit of value2 is kept, and an empty value2 would
					// throw here.
					list.Add(current.value2[0]);
				}
			}
			list.Sort();
			int num2 = list.Count;
			System.IO.StreamWriter streamWriter = new System.IO.StreamWriter("d:\\2.txt", false);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			for (int num3 = 0; num3 < num2; num3++)
			{
				// The first pass (index 0) writes an empty line, so each row holds up to 20 codes,
				// e.g. 45 codes give rows of 20, 20 and 5.
				if (num3 % 20 == 0)
				{
					streamWriter.WriteLine(stringBuilder.ToString());
					stringBuilder.Length = 0;
				}
				stringBuilder.AppendFormat("0x{0:X4},", list[num3]);
			}
			streamWriter.WriteLine(stringBuilder.ToString());
			streamWriter.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void test2()
		{
			System.IO.StreamWriter streamWriter = new System.IO.StreamWriter("d:\\2.txt", false);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			foreach (CItem current in _data)
			{
				if (!current.value1.Equals(current.value2))
				{
					stringBuilder.AppendFormat("0x{0:X4},{1},{2}\r\n", (int)current.value2[0], current.value1, current.value2);
				}
			}
			streamWriter.WriteLine(stringBuilder.ToString());
			streamWriter.Close();
		}
	}
}
