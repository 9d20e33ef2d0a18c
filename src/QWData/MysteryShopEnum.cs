/*
 * Item class enum, plus a converter from raw int codes.
 */
using System.Collections.Generic;

namespace QWData
{
    public  class ItemClassEnum
    {
        /// <summary>
        /// Codes 1 to 6 map to the member with the same value.
        /// </summary>
        private static Dictionary<int, ItemClass> dict = new Dictionary<int, ItemClass>
        {
            {1, ItemClass.Diamond},
            {2, ItemClass.Gold},
            {3, ItemClass.Ticket},
            {4, ItemClass.Trumpet},
            {5, ItemClass.Card},
            {6, ItemClass.Entity},
        };

        /// <summary>
        /// Any code outside the table, including 0 or a negative number, returns Unknow, which is
        /// -1.
        /// </summary>
        public static ItemClass convert(int value)
        {
            if (dict.ContainsKey(value))
            {
                return dict[value];
            }
            else
            {
                return ItemClass.Unknow;
            }
        }
    }

    public enum ItemClass
    {
        Unknow = -1,
        Diamond = 1,
        Gold = 2,
        Ticket = 3,     //话费/兑换券
        Trumpet = 4,    //喇叭
        Card = 5,       //周月卡
        Entity = 6,     //实体物品
    }

}
