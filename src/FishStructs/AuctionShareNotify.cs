/*
 * Plain field container for an auction share update; its constructor is empty, so every uint field
 * starts at zero.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class AuctionShareNotify
    {
        public uint index;

        public uint itemId;

        public uint periods;

        public uint currentShare;

        public uint userShare;

        public uint status;

        public uint countDown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuctionShareNotify()
        {
        }
    }
}
