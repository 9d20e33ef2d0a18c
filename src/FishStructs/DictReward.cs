using System.Collections.Generic;

namespace FishStructs
{
    /// <summary>
    /// Reward table row for a room. Rankings and item sets arrive as strings; ranking gives the
    /// rankings split at ';', item sets must be parsed by the caller.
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

        public int roomId { get { return (int)room_id; } }
        public int goldSets { get { return (int)coin_num; } }
        public int diamondSets { get { return (int)diamond_num; } }
        public int ticketSets { get { return (int)ticket_num; } }

        public List<int> ranking
        {
            get
            {
                List<int> list = new List<int>();
                if (string.IsNullOrEmpty(rankings))
                    return list;
                foreach (string rank in rankings.Split(';'))
                    list.Add(int.Parse(rank));
                return list;
            }
        }
    }
}
