/*
 * Enum of ad notify targets, plus a converter from raw numeric codes that returns Unkown for any
 * code not in its table instead of throwing.
 */
using System.Collections.Generic;

namespace QWData
{
    public enum AdNotifyType
    {
        Unkown = 0,
        URL = 1,
        JJC = 2,
        Activity = 3,
        Mall = 4,
        MysteryShop = 5,
        FishMaster = 6,
        NovicePackage = 8,
        DailyPackage = 9,
        FreeCoinTree = 10,
        AccountManage = 11,
    }

    public class AdNotifyTypeConvert
    {
        /// <summary>
        /// Only codes 0 to 6, 8 and 9 are listed. Any other value, including 10 and 11 (the values
        /// of FreeCoinTree and AccountManage), goes to the fallback in convert.
        /// </summary>
        private static Dictionary<uint, AdNotifyType> dict = new Dictionary<uint, AdNotifyType> {
            {0, AdNotifyType.Unkown},
            {1, AdNotifyType.URL},
            {2, AdNotifyType.JJC},
            {3, AdNotifyType.Activity},
            {4, AdNotifyType.Mall},
            {5, AdNotifyType.MysteryShop},
            {6, AdNotifyType.FishMaster},
            {8, AdNotifyType.NovicePackage},
            {9, AdNotifyType.DailyPackage}
        };

        /// <summary>
        /// ContainsKey guards the indexer, so an unlisted code never raises KeyNotFoundException.
        /// </summary>
        public static AdNotifyType convert(uint value)
        {
            if (dict.ContainsKey(value))
            {
                return dict[value];
            }
            else
            {
                return AdNotifyType.Unkown;
            }
        }
    }
}
