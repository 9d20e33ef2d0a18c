namespace FishStructs
{
    /// <summary>
    /// Worn item state, where 0 means not worn and 1 means worn.
    /// </summary>
    public class WearedItemInfo
    {
        // 物品type_id
        public uint itemTypeId;

        // 过期时间（秒）
        public uint leftTime;

        // 状态，0未穿戴 1已穿戴
        public uint status;

        // 保留字段
        public uint reverse1;

        // 保留字段
        public string reverse2;
    }
}
