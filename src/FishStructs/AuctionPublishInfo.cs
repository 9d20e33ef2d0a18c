/*
 * Plain field container for an auction result: item, period, share totals, the winner's name and
 * share, and timing fields.
 */
namespace FishStructs
{
    public class AuctionPublishInfo
    {
        public uint index;

        public uint itemId;

        public uint periods;

        public uint totalShare;

        public uint userShare;

        public uint winnerShare;

        public string winnerName;

        public string publishTime;

        public uint bWin;

        public uint countDown;
    }
}
