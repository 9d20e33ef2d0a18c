/*
 * Holds the timed gift slots and derives every slot's status from one current key sent by the
 * server. SharpTimeGiftManager fills the list from config. SetCurGiftStatus then sets each slot's
 * status and reward gold. Query methods filter the slots by status, sum their rewards or find one
 * by key. clear resets the statuses and the current key but keeps the slots.
 */
using System;
using System.Collections.Generic;
using ValbeRo;


namespace QWData
{
    public class DataSharpTimeGift : DataModule<DataSharpTimeGift>
    {
        List<SharpTimeGiftCellData> _giftList = new List<SharpTimeGiftCellData>();
        int _nCurGiftKey;
        SharpTimeGiftCellData.Status _curGiftStatus;

        public int CurGiftKey {
            get {
                return _nCurGiftKey;
            }
        }
        /// <summary>
        /// Example: with keys 1, 2, 3 and key=2, status=0, slot 1 becomes Expire, slot 3 becomes
        /// Notdue and slot 2 becomes CanReceive. Any nonzero status gives Receiveed. If no slot
        /// matches the key, _curGiftStatus keeps its previous value.
        /// </summary>
        public void SetCurGiftStatus(int key, int status)
        {
            _nCurGiftKey = key;
            int count = _giftList.Count;
            int index = 0;
            SharpTimeGiftCellData data = null;
            RewardData rewardData = null;
            for ( ; index < count; ++index) {
                data = _giftList[index];
                if (data.key < key) {
                    data.status = SharpTimeGiftCellData.Status.Expire;
                } else if (data.key > key) {
                    data.status = SharpTimeGiftCellData.Status.Notdue;
                } else {
                    data.status = (status == 0) ? SharpTimeGiftCellData.Status.CanReceive : SharpTimeGiftCellData.Status.Receiveed;
                    _curGiftStatus = data.status;
                }
                // Reward gold is refreshed for every slot on each call. When GetReward returns
                // null, the old reward value stays.
                rewardData = ValbeRo.RewardManager.instance.GetReward((uint)data.rewardId, true);
                if (rewardData != null) {
                    data.reward = rewardData.gold;
                }
            }
        }

        /// <summary>
        /// With the default None, the whole list is copied. Otherwise only slots with exactly that
        /// status are returned, in list order.
        /// </summary>
        public SharpTimeGiftCellData[] GetGifts(SharpTimeGiftCellData.Status status = SharpTimeGiftCellData.Status.None)
        {
            if (status == SharpTimeGiftCellData.Status.None) {
                return _giftList.ToArray();
            }
            List<SharpTimeGiftCellData> listTemp = new List<SharpTimeGiftCellData>();
            int count = _giftList.Count;
            for (int index = 0; index < count; ++index) {
                if (_giftList[index].status != status) {
                    continue;
                }
                listTemp.Add(_giftList[index]);
            }
            return listTemp.ToArray();
        }

        /// <summary>
        /// Adds up the gold of slots that are claimable or not yet due. Expired and claimed slots
        /// are skipped, and an empty list gives 0.
        /// </summary>
        public int GetCanReceiveReward()
        {
            int reward = 0;
            int count = _giftList.Count;
            for (int index = 0; index < count; ++index) {
                if (_giftList[index].status != SharpTimeGiftCellData.Status.CanReceive
                    && _giftList[index].status != SharpTimeGiftCellData.Status.Notdue) {
                    continue;
                }
                reward += _giftList[index].reward;
            }
            return reward;
        }

        /// <summary>
        /// True only when slots exist and the slot matched last was CanReceive.
        /// </summary>
        public bool ShowFreeCoinItemScale()
        {
            if (_giftList.Count == 0) {
                return false;
            }
            if (_curGiftStatus == SharpTimeGiftCellData.Status.CanReceive) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Linear search that returns the first slot with this key, or null.
        /// </summary>
        public SharpTimeGiftCellData GetGift(int key)
        {
            int count = _giftList.Count;
            for (int index = 0; index < count; ++index) {
                if (_giftList[index].key != key) {
                    continue;
                }
                return _giftList[index];
            }
            return null;
        }

        /// <summary>
        /// Sorting after each add keeps the list in ascending key order, so GetGifts returns slots
        /// in that order.
        /// </summary>
        public void AddGiftItem(SharpTimeGiftCellData item)
        {
            _giftList.Add(item);
            _giftList.Sort(SharpTimeGiftCellData.sort);
        }

        /// <summary>
        /// Slots stay in the list with status None, so no status filter matches them until
        /// SetCurGiftStatus runs again.
        /// </summary>
        public override void clear()
        {
            _nCurGiftKey = 0;
            base.clear();
            int count = _giftList.Count;
            int index = 0;
            for (; index < count; ++index) {
                _giftList[index].status = SharpTimeGiftCellData.Status.None;
            }
        }

        public override void onLogin()
        {
            base.onLogin();
            clear();
        }

        public override void onLogout()
        {
            base.onLogout();
            clear();
        }
    }

    public class SharpTimeGiftCellData
    {
        public enum Status : int
        {
            None = 0,
            Expire = 1,
            CanReceive = 2,
            Receiveed = 3,
            Notdue = 4
        }

        public int key;
        public string time;
        public int rewardId;
        public int reward;
        public Status status;

        /// <summary>
        /// Comparison for List.Sort that orders slots by ascending key. Equal keys give 0.
        /// </summary>
        public static int sort(SharpTimeGiftCellData a, SharpTimeGiftCellData b)
        {
            if (a.key == b.key) {
                return 0;
            }
            if (a.key > b.key) {
                return 1;
            }
            return -1;
        }
    }
}
