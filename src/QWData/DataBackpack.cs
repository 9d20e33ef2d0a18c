/*
 * Holds the player's backpack items and an exchange scale as a data module that is reset between
 * logins. onLogin asks the backpack manager for the item list. The list is exposed by reference
 * through BackpackInfoList, so callers can change it directly. clear empties the list and zeroes
 * both scale values.
 */
using System.Collections.Generic;
using ValbeRo;

namespace QWData
{
    public class DataBackpack : DataModule<DataBackpack>
    {
        private DictQuotaInfoScale _exchangeScale = new DictQuotaInfoScale();
        private List<BackpackInfo> _backpackInfoList = new List<BackpackInfo>();

        public DictQuotaInfoScale ExchangeScale
        {
            get { return _exchangeScale; }
        }

        public List<BackpackInfo> BackpackInfoList
        {
            get { return _backpackInfoList; }
        }

        //获取实体礼包和卡的信息
        public List<BackpackInfo> GetBackpackList()
        {
            // A new list is built on each call, so callers can change the result without touching
            // the stored items.
            List<BackpackInfo> backPackInfos = new List<BackpackInfo>();
            for (int i = 0; i < _backpackInfoList.Count; i++)
            {
                // Only card and entity items are kept, and their order in the stored list is
                // preserved.
                if (_backpackInfoList[i].itemClass == ItemClass.Card ||
                    _backpackInfoList[i].itemClass == ItemClass.Entity)
                {
                    backPackInfos.Add(_backpackInfoList[i]);
                }
            }

            return backPackInfos;
        }

        //找到背包道具数量
        public uint GetBackpackCountById(uint id)
        {
            // Find returns the first match, so with duplicate ids only the first entry's count is
            // reported. An id that is not found yields 0.
            BackpackInfo backpackInfo = _backpackInfoList.Find(o => o.itemId == id);
            if (backpackInfo != null)
            {
                return backpackInfo.itemNum;
            }

            return 0;
        }

        public override void init()
        {
            base.init();
        }

        public override void onLogin()
        {
            base.onLogin();
            MonoManagerBase<BackpackManager, IBackpackManager>.instance.ReqBackpackList();
        }

        public override void clear()
        {
            base.clear();
            _backpackInfoList.Clear();
            _exchangeScale.ResetData();
        }
    }
}
