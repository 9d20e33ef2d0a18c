/*
 * Plain holders for the happy wealth activity: chest entries, the player's treasure state, and a
 * singleton module. The module stores the latest user data, the notice bullet strings, the index
 * of the last notice received and an activity status flag. Its setters store the given object or
 * list directly rather than copying it.
 */
using System.Collections.Generic;

namespace QWData
{
    public class HappyChestItem
    {
        public uint Index;
        public uint IconId;
        public uint Status;
        public uint Number;
    }
    public class WealthUserData
    {
        public uint TreasureId;
        public uint UserScore;
        public uint OpenAllNeedScore;
        public uint SingleGridScore;
        public string BaseIconUrl;
        public string HelpUrl;
        public uint ResetScore;
        public Dictionary<uint, HappyChestItem> ChestList = new Dictionary<uint, HappyChestItem>();
        /// <summary>
        /// Filled from vecPreChestList and keyed by each entry's index, like ChestList.
        /// </summary>
        public Dictionary<uint, HappyChestItem> PreChestList = new Dictionary<uint, HappyChestItem>(); //大奖之上的
    }

    /// <summary>
    /// "开心财富": 开心财富活动数据
    /// </summary>
    public class DataWealth : DataModule<DataWealth>
    {
        private bool WealthStatus = false;
        private WealthUserData UserData;
        private List<string> NoticeBullet;
        /// <summary>
        /// Index of the last notice in the most recent notice list; it is kept when a later list is
        /// empty.
        /// </summary>
        private uint PerMaxIndex = 0;
        public void SetBullet(List<string> note)
        {
            NoticeBullet = note;
        }
        public List<string> GetBullet()
        {
            return NoticeBullet;

        }
        public void SetPerMaxIndex(uint index)
        {
            PerMaxIndex = index;
        }
        public uint GetPerMaxIndex()
        {
            return PerMaxIndex;
        }


        public void SetWealthUserData(WealthUserData data)
        {
            this.UserData = data;
        }
        public WealthUserData GetWealthUserData()
        {
            return UserData;
        }

        /// <summary>
        /// 重置参数
        /// </summary>
        public void ResetParam()
		{
            // Clears the notice state only; the user data and the status flag keep their values.
            PerMaxIndex = 0;
            NoticeBullet = new List<string>();
		}

        public void SetHappyWealthStatus(bool isEnd)
        {
            WealthStatus = isEnd;
        }

        public bool GetHappyWealthStatus()
        {
            return WealthStatus;
        }
    }
}
