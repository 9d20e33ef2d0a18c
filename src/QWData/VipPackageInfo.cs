namespace QWData {
    public class VipPackageInfo {
        public uint recharge_id;//充值记录Id
        public uint price;//RMB
        public uint num;//奖励鱼币数
        public string reward;//奖励
        /// <summary>
        /// A percentage, so 10 means an extra 10 percent.
        /// </summary>
        public uint addreward;//额外奖励的百分比
        public uint pos;
    }
}
