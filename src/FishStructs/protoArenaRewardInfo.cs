namespace FishStructs
{
    /// <summary>
    /// One arena reward tier, starting at rank minRank.
    /// </summary>
    public class protoArenaRewardInfo
    {
        public uint minRank;
    }
}
