/*
 * is_default is stored as a uint rather than a bool, beside a uint lottery_id and a string title.
 */
namespace FishStructs
{
    public class TreasureChestTitleInfo
    {
        public uint lottery_id; //宝箱ID
        public uint is_default; //是否为默认显示的宝箱
        public string title; //宝箱标题
    }
}
