namespace FishStructs
{
    /// <summary>
    /// Reward table row for a room. Rankings and item sets arrive as strings and must be parsed by
    /// the caller.
    /// </summary>
    public class DictReward
    {
        public uint reward_id;
        public uint room_id;
        public string rankings;
        public string item_sets;
        public uint ticket_num;
        public uint coin_num;
        public uint diamond_num;
        public uint billpiece;
    }
}
