using ValbeRo;

namespace QWData
{
    public class GunItemEquipInfo
    {
        public uint itemTypeId;
        public uint leftTime;
        public uint status;
        public uint reverse1;
        public long recvTime;
        public string reverse2;
        /// <summary>
        /// Seconds left, counted from recvTime. Returns zero once
        /// elapsed time passes leftTime.
        /// </summary>
        public uint remainTime()
        {
            uint elapsed = (uint)GlobalTool.timeOut(this.recvTime);
            return elapsed >= this.leftTime ? 0u : this.leftTime - elapsed;
        }
    }

    /// <summary>
    /// 装备状态
    /// </summary>
    public class DataGunEquip : DataDictModule<DataGunEquip, GunItemEquipInfo>
    {
        /// <summary>
        /// Clears stored equipment on each game entry before the base runs.
        /// </summary>
        public override void enterGame()
        {
            clear();

            base.enterGame();
        }
    }
}
