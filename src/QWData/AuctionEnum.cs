/*
 * Auction status and listing enums, plus a converter from raw uint codes to AuctionItemStatusType.
 */
using System.Collections.Generic;

namespace QWData
{
    public  class StatusHistoryEnum
    {
        private static Dictionary<uint, AuctionItemStatusType> dict = new Dictionary<uint, AuctionItemStatusType>
        {
            {0, AuctionItemStatusType.OnGoing},
            {1, AuctionItemStatusType.CountDown},
            {2, AuctionItemStatusType.Publish},
        };

        /// <summary>
        /// Codes 0, 1 and 2 map in order. Any other code, such as 5, returns OnGoing, so an unknown
        /// status cannot be told apart from code 0.
        /// </summary>
        public static AuctionItemStatusType convert(uint value)
        {
            if (dict.ContainsKey(value))
            {
                return dict[value];
            }
            else
            {
                return AuctionItemStatusType.OnGoing;
            }
        }
    }

    public enum AuctionItemStatusType
    {
        OnGoing,
        CountDown,
        Publish,

    }

    public enum AuctionItemType
    {
        Publish,
        Mine,
        Mall,
        OnGoing,
        Newest,
        History,
        None
    }
}
