/*
 * Holds the data for one fish: a packed id built from its shoal, formation and slot index, a type
 * id with its looked-up static config, a path id, and movement and timing values. Status moves
 * through WAITING, MOVING, DEAD and MOVEOUT. The expected order is to construct the fish, then
 * call setTypeid and setPathId. Until then, typeid and pathid stay 0 and config keeps its default.
 */
using UnityEngine;

namespace QWData
{
    public class DataFish
    {
        // 鱼种类的id
        private uint _id;

        // 静态数据 实体类型
        private uint _typeid;

        // 移动路线id
        private uint _pathid;

        // 静态数据
        private LanvoVex.tDictFish _config;

        // 所属的鱼群 id
        private uint _shoalid;

        // 所属的阵型 id
        private uint _formationId;

        // 阵型中的索引
        private uint _index;

        // 移动类型
        public enum MoveType
        {
            //跟随路线移动
            AlongPath = 0,
            // 圆周运动 路线只有两个点，A,A1
            CircularRotate = 1,
        }

        // 移动类型
        public MoveType moveType { get; set; }

        // 场景id
        public uint sceneid { get; set; }

        // 种类id
        public uint id { get { return _id; } }

        // 实体类型id
        public uint typeid { get { return _typeid; } }

        // 所属于的鱼群id
        public uint shoalid { get { return _shoalid; } }

        // 所属阵型id
        public uint formationId { get { return _formationId; } }

        // 路线id
        public uint pathid { get { return _pathid; } }

        // 以自身速度通过这条路线的的时间
        public float duration { get; set; }

        // 静态数据
        public LanvoVex.tDictFish config { get { return _config; } }

        // 鱼状态
        public enum STATUS
        {
            // 等待出生时机
            WAITING = 0,

            // 移动
            MOVING,

            // 死亡
            DEAD,

            // 出屏幕，游戏里无意义，主要服务编辑器
            MOVEOUT,
        }

        // 状态
        public STATUS status { get; set; }

        // 延迟等待出生的时间
        public float delay { get; set; }

        // 速度
        public float speed { get; set; }

        // 路线长度比例，服务编辑器。比如 0.5，这条路线就是从中间开始
        public float startPercent { get; set; }

        // 获取索引
        public uint index { get { return _index; } }

        /// <summary>
        /// The constructor sets no status, so a new fish starts as WAITING, the enum's zero value.
        /// moveType also starts as AlongPath.
        /// </summary>
        public DataFish(uint shoalid, uint formationid, uint index)
        {
            _shoalid = shoalid;
            _formationId = formationid;
            _index = index;
            // This runs after the three fields are stored. The packed id is computed once and
            // never recomputed, because the shoal, formation and index have no setters.
            _id = getFishid(shoalid, formationid, index);
        }

        // 设置类型id
        public void setTypeid(uint type)
        {
            _typeid = type;
            // The config is read from the dictionary manager singleton, keyed on the FishTypeID
            // column with the new type id.
            _config = ValbeRo.ManagerBase<LanvoVex.DictManager, LanvoVex.IDictManager>.instance.getConfigById<LanvoVex.tDictFish>((System.Enum)LanvoVex.tDictFish.ItemDefine.FishTypeID, type);
        }

        // 设置路线id
        public void setPathId(uint id)
        {
            _pathid = id;
        }

        // 由 shoalid,formationid 和 index 共同生成 fishid  
        private static uint getFishid(uint shoalID, uint formationid, uint index)
        {
            // 鱼群id 左移20位
            uint data = shoalID << 0x14;// 左移20位
                                        // 阵型id 左移8位
            data |= (formationid << 0x8);
            // Example: shoal 3, formation 2 and index 5 give 3<<20 = 3145728, 2<<8 = 512 and 5, so
            // the id is 3146245. The fields stay separate only while index < 256 and formationid <
            // 4096. Larger values OR into the bits next to them, and shoal bits above bit 11 are
            // shifted out of the uint.
            data |= index;
            return data;
        }

        // 设置死亡
        public void setDead()
        {
            status = STATUS.DEAD;
        }

        // 是否已经死亡
        public bool isDeaded()
        {
            // Only DEAD counts here, so a fish in MOVEOUT is not reported as dead.
            return status == STATUS.DEAD;
        }

    }
}
