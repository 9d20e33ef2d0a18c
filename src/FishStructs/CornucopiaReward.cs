/*
 * Plain record of dataId, coin and status uints with no behavior attached.
 */
namespace FishStructs
{
    public class CornucopiaReward
    {
        public uint dataId;
        public uint coin;
        public uint status;
    }
}
