namespace FishStructs
{
    /// <summary>
    /// Room list row. Matching fields, contest timing and the user's own score and ranking are all
    /// carried together.
    /// </summary>
    public class RoomListData
    {
        public uint room_id;
        public string room_name;
        /// <summary>
        /// Room flag values: 1 hot, 2 recommended, 3 newbie, 4 deluxe, 5 supreme, 6 ten thousand
        /// cannons.
        /// </summary>
        public byte room_flag; //1火爆 2推荐 3新手 4豪华 5至尊 6万炮
        public uint online_numbers;
        public uint mincoin;
        public string gunlist;  //准入大炮
        /// <summary>
        /// Matches left; may be at most maxchage_count.
        /// </summary>
        public uint chage_count;	// 剩余可用匹配次数
        public uint maxchage_count;	// 最大可用匹配次数
        public uint openflag;	//是否开放匹配，1为开放，0为关闭

        public uint lefttime;	// 结算剩余时间
        public string endtime;	// 比赛结束的时间点
        public string nexttime;	// 下一次比赛开始时间
        public uint staytime;

        public uint cur_cost;
        public uint cur_score;
        public uint user_score;
        public uint user_ranking;
    }
}
