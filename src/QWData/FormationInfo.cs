namespace QWData
{
    /// <summary>
    /// 阵形数据
    /// </summary>
    public class FormationInfo
    {
        /// <summary>
        /// Holds a formation id and the fish types that belong to it; clear() resets both so an
        /// instance can be refilled.
        /// </summary>
        uint _id = 0;
        System.Collections.Generic.List<uint> _fishList = new System.Collections.Generic.List<uint>();
        public uint id { get { return _id; } }
        public void clear()
        {
            _id = 0;
            _fishList.Clear();
        }

        /// <summary>
        /// 设置阵形ID
        /// </summary>
        /// <param name="id"></param>
        public void setId(uint id)
        {
            this._id = id;
        }

        /// <summary>
        /// 获得阵形列表
        /// </summary>
        /// <returns></returns>
        public uint[] getFishList()
        {
            // Returns a copy, so callers cannot change the stored list; duplicates added earlier
            // appear as often as they were added.
            return _fishList.ToArray();
        }

        /// <summary>
        /// 新增鱼类型
        /// </summary>
        /// <param name="id"></param>
        public void addFish(uint id)
        {
            _fishList.Add(id);
        }
        /// <summary>
        /// 包含指定的鱼类型
        /// </summary>
        /// <param name="fishid"></param>
        /// <returns></returns>
        public bool containsFish(uint fishid)
        {
            return _fishList.Contains(fishid);
        }
    }
}
