/*
 * Fills a VIP level's data-row values into that row's own localized format string; a level with no
 * data row yields an empty string.
 */
using LanvoVex;
using ValbeRo;

namespace QWData
{
	public class DataVipPrivileges : DataModule<DataVipPrivileges>
	{
		public string GetVipPrivleges(int vipLevel)
		{
			tDictVip vipData = DataModule<DataVip>.instance.GetVipData(vipLevel);
			if (vipData == null)
			{
				return string.Empty;
			}
			// Subtracting the remainder mod 100 truncates to a multiple of 100: VIP_EXP 0.05 gives
			// about 166.67, minus 66.67, leaving 100.
			long num = (long)(vipData.VIP_EXP / 0.0003f - vipData.VIP_EXP / 0.0003f % 100f);
			string text = string.Format("{0:N2} ", (double)(vipData.VIP_EXP / 6.625f));
			int privleges = vipData.vip_privileges;
			string text2 = LanguageManager.getValue(privleges);
			return string.Format(text2, vipLevel, vipData.VIP_SIGNIN_PLUS / 100f + LanguageManager.getValue(150068), vipData.VIP_Fish_conversion / 10000f, vipData.VIP_Conversion_lottery / 1000f, vipData.vip_match_plus, num, text);
		}
	}
}
