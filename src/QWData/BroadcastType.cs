/*
 * Broadcast category enum, plus a converter from raw uint codes that falls back to Unkown.
 */
using System.Collections.Generic;

namespace QWData
{
    public enum BroadcastType
    {
        Unkown = 0, //未知  
        Default = 1, //默认
        Fish = 2, //捕获怪鱼
        Mall = 3, //竞拍
        VipFish = 4, //VIP捕获
    }
    public class BroadcastTypeConvert
    {
        /// <summary>
        /// Code 0 is not listed, yet it still ends up as Unkown through the fallback in convert,
        /// and so does any code above 4.
        /// </summary>
        private static Dictionary<uint, BroadcastType> dict = new Dictionary<uint, BroadcastType> 
        {
            {1, BroadcastType.Default},
            {2, BroadcastType.Fish},
            {3, BroadcastType.Mall},
            {4, BroadcastType.VipFish},
        };

        public static BroadcastType convert(uint value)
        {
            if (dict.ContainsKey(value))
            {
                return dict[value];
            }
            else
            {
                return BroadcastType.Unkown;
            }
        }
    }
}
