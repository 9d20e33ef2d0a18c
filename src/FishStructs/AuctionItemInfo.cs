/*
 * Plain field container for one auction item's state: share counts, price, currency type, status
 * and a countdown.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class AuctionItemInfo
    {
        public uint index;

        public uint itemId;

        public uint periods;

        public uint totalShare;

        public uint singleShare;

        public uint currencyType;

        public uint price;

        public uint currentShare;

        public uint userShare;

        public uint status;

        public uint countDown;

        /// <summary>
        /// Empty constructor, so every uint field starts at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuctionItemInfo()
        {
        }
    }
}
