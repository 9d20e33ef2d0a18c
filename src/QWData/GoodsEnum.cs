/*
 * Goods type, style and status enums, with static converters between raw uint codes and the enums.
 * Unknown codes return a default member instead of throwing: Money for types and Available for
 * statuses.
 */
using System;
using System.Collections.Generic;

namespace QWData
{
    public enum GoodsType
    {
        Money = 1,
        Coin = 2,
        Ticket = 3,
        Trumpet = 4,
        CallFee = 5,
        Entity = 6,
        ExchangeCoin = 7,
        Barbette = 10,
    }

    public  class GoodsTypeEnum
    {
        /// <summary>
        /// Each key equals its member's numeric value, including the jump from 7 to 10.
        /// </summary>
        private static Dictionary<uint, GoodsType> dict = new Dictionary<uint, GoodsType>
        {
            {1, GoodsType.Money},
            {2, GoodsType.Coin},
            {3, GoodsType.Ticket},
            {4, GoodsType.Trumpet},
            {5, GoodsType.CallFee},
            {6, GoodsType.Entity},
            {7, GoodsType.ExchangeCoin},
            {10, GoodsType.Barbette},
        };

        /// <summary>
        /// An unlisted code such as 8 returns Money, the same result as code 1.
        /// </summary>
        public static GoodsType convert(uint value)
        {
            if (dict.ContainsKey(value))
            {
                return dict[value];
            }
            else
            {
                return GoodsType.Money;
            }
        }

        /// <summary>
        /// Reverse lookup by a linear scan of the table. Every GoodsType member is listed, so 0
        /// comes back only for a value that is not a defined member, such as (GoodsType)9.
        /// </summary>
        public static uint convertToUint(GoodsType value)
        {
            foreach (var item in dict)
            {
                if (item.Value.Equals(value))
                {
                    return item.Key;
                }
            }

            return 0;
        }
    }

    /// <summary>
    /// Style values are not contiguous: 0, 1, 3 and 5.
    /// </summary>
    public enum GoodsStyle
    {
        Both = 0,
        Normal = 1,
        Hot = 3,
        Mile = 5,
    }

    public  class GoodsStatuEnum
    {

        //商品状态
        private static Dictionary<uint, GoodsStatus> dict = new Dictionary<uint, GoodsStatus>
        {
            {0, GoodsStatus.Available},
            {1, GoodsStatus.ShelvesUp},
            {2, GoodsStatus.ShelvesDown},
            {3, GoodsStatus.Replenishment},
            {4, GoodsStatus.Shelves},
        };

        /// <summary>
        /// Unlisted status codes return Available, the same result as code 0.
        /// </summary>
        public static GoodsStatus convert(uint value)
        {
            if (dict.ContainsKey(value))
            {
                return dict[value];
            }
            else
            {
                return GoodsStatus.Available;
            }
        }
    }

    public enum GoodsStatus
    {
        Available,
        ShelvesUp,
        ShelvesDown,
        Replenishment,
        Shelves,
    }

    
}
