/*
 * Keeps a most-recent-first list of at most five recipients, each a numeric ID and a nickname, and
 * saves it as a JSON array under one settings key. AddGiveUinItem moves or creates an entry at the
 * front, trims the list and saves at once. Read rebuilds the list from the stored string at init
 * and on login. Logout empties only the in-memory list and leaves the stored copy for the next
 * login.
 */
using System.Collections.Generic;

using LitJson;
using System.Runtime.CompilerServices;

namespace QWData
{
    public class DataGiveIDHistory : DataModule<DataGiveIDHistory>
    {
        public class UserInfo
        {
            public uint giveUin;
            public string giveNick;
        }

        /// <summary>
        /// Index 0 is the newest entry. GetUserInfoList returns this same instance, so callers see
        /// later changes.
        /// </summary>
        private List<UserInfo> _giveUinList = new List<UserInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init()
        {
            clear();
            Read();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void clear()
        {
            base.clear();
            _giveUinList.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserInfo GetUser(uint giveUin)
        {
            // Linear scan by ID only; the first match is returned and the nickname plays no part.
            foreach (var data in _giveUinList)
            {
                if (giveUin != data.giveUin)
                    continue;
                return data;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGiveUinItem(uint giveUin, string giveNick)
        {
            UserInfo info = GetUser(giveUin);
            // An existing entry keeps its old nickname and only moves to the front; the giveNick
            // argument is used only when a new entry is built.
            if (info != null)
            {
                _giveUinList.Remove(info);
            }
            else
            {
                info = new UserInfo();
                info.giveUin = giveUin;
                info.giveNick = giveNick;
            }
            _giveUinList.Insert(0, info);
            // Example: with five entries, adding a new ID makes six, and RemoveRange(5, 1) drops
            // the oldest one at the end.
            if (_giveUinList.Count > 5)
            {
                _giveUinList.RemoveRange(5, _giveUinList.Count - 5);
            }
            Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<UserInfo> GetUserInfoList()
        {
            return _giveUinList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Save()
        {
            // The whole array is rewritten on each save, so the stored order always matches the
            // list order.
            SettingTool.deleteKey("GiveUinKey");
            JsonData arrayData = new JsonData();
            JsonData itemData;
            int index = 0;
            foreach (var kvp in _giveUinList)
            {
                itemData = new JsonData();
                // The position is stored so Read can put entries back in the same order.
                itemData["index"] = index++;
                // JsonData is given a long so every uint value fits in a type it accepts.
                itemData["giveUin"] = (long)kvp.giveUin;
                itemData["giveNick"] = kvp.giveNick;
                arrayData.Add(itemData);
            }
            SettingTool.save("GiveUinKey", arrayData.ToJson());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Read()
        {
            _giveUinList.Clear();
            string content = SettingTool.readString("GiveUinKey", string.Empty);
            // The do/while(false) block lets break leave early on empty content or content that
            // fails to parse.
            do
            {
                if (string.IsNullOrEmpty(content))
                {
                    break;
                }
                JsonData json = CParseJsonData.getJsonData(content);
                if (json == null)
                    break;
                var enu = ((System.Collections.IEnumerable)json).GetEnumerator();
                while (enu.MoveNext())
                {
                    var item = (JsonData)enu.Current;
                    UserInfo info = new UserInfo();
                    int index = CParseJsonData.GetInt(item, "index");
                    info.giveUin = CParseJsonData.GetUInt(item, "giveUin");
                    info.giveNick = CParseJsonData.GetString(item, "giveNick");
                    // Entries with ID 0 or an empty nickname are dropped and never reach the list.
                    if (info.giveUin == 0)
                        continue;
                    if (info.giveNick == string.Empty)
                        continue;
                    // Insert assumes the indices arrive in ascending order; an index beyond the
                    // current count places the entry at the end.
                    _giveUinList.Insert(System.Math.Min(index, _giveUinList.Count), info);
                }
            } while (false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void onLogout()
        {
            base.onLogout();
            // Only memory is cleared; the stored key stays until the next Save.
            clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void onLogin()
        {
            base.onLogin();
            // Read clears the list first, so logging in again does not create duplicates.
            Read();
        }
    }
}
