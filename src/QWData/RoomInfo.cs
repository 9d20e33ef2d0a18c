/*
 * Holds the state of the room the local user is in: its id and type flags, the seated users keyed
 * by seat, each user's gun skin keyed by uin, and the local user's gun list sorted by level.
 * Setting roomId looks up the room's config and derives intType and roomType from its flag. The
 * first gun query after the gun list is empty builds it through initGunList. The guns come from a
 * gun string on the room list or VIP table entry, or else from the room config. clear resets
 * everything, so the next gun query rebuilds the list for the new room.
 */
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using ValbeRo;
using LanvoVex;
//描述房间信息
namespace QWData
{
    public class RoomInfo : IRoomInfo
    {
        public const uint primaryRoomId = 16781313;
        public const uint middleRoomId = 16781314;
        public const uint seniorRoomId = 16781315;
        public uint maxUserCount;

        private uint _roomId;
        private int _type;
        private RoomType _roomType;
        private bool _showLottery;
        /// <summary>
        /// One user per seat: addUser overwrites a seat's previous occupant, and userLeave removes
        /// the entry by seat.
        /// </summary>
        private Dictionary<UserSeat, RoomUser> _userList = new Dictionary<UserSeat, RoomUser>();
        /// <summary>
        /// Gun skin per user uin, kept apart from _userList, so an entry stays when a user leaves
        /// and is emptied only by clear.
        /// </summary>
        private Dictionary<uint, SeatGunSkinType> _userItemInfoList = new Dictionary<uint, SeatGunSkinType>();

        //保存当前用户的炮台信息
        private List<tDictGun> _selfGunList = new List<tDictGun>();


        public uint roomId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _roomId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _roomId = value;
                // roomId here already reads back the new value. When no config row exists, intType
                // and roomType keep whatever they held before.
                tdictroom roomdata = DictManager.instance.getConfigById<tdictroom>(tdictroom.ItemDefine.ROOM_ID, roomId);
                if (!SystemObjectEx.IsNullOrDestroyed(roomdata))
                {
                    intType = roomdata.ROOM_FLAG;
                    roomType = getRoomType(intType);
                }
            }
        }

        public bool isMatch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.roomType == RoomType.Match; }
        }

        public RoomType roomType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _roomType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _roomType = value; }
        }
        //未知的，待测试的房间类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RoomType getRoomType(int value)
        {
            // Flag values map as 4 to Master, 5 and 6 to Normal, 7 to 9 to Match, and 10 to Vip.
            // Any other value, 0 included, falls to Normal, so Unknown is never returned from
            // here.
            switch (value)
            {
                case 4:
                    return RoomType.Master;
                case 5:
                    return RoomType.Normal;
                case 6:
                    return RoomType.Normal;
                case 7:
                case 8:
                case 9:
                    return RoomType.Match;
                case 10:
                    return RoomType.Vip;
                default:
                    if (value == 0)
                        return RoomType.Normal;
                    return RoomType.Normal;
            }
        }

        public int intType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _type = value; }
        }

        public bool showLottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showLottery; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void clear()
        {
            // Goes through the roomId setter, which may write intType and roomType from config for
            // id 0. The direct field writes must come after it so the reset ends at -1 and
            // Unknown. Emptying _selfGunList makes the next gun query rebuild it.
            roomId = 0;
            _type = -1;
            _roomType = RoomType.Unknown;
            _userList.Clear();
            _selfGunList.Clear();
            _userItemInfoList.Clear();
        }
        //增加装备信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUserEquip(UInt32 uin, SeatGunSkinType type)
        {
            // Indexer assignment, so a repeated uin replaces the earlier skin instead of throwing.
            _userItemInfoList[uin] = type;
        }
        //获取装备信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SeatGunSkinType GetUserEquip(UInt32 uin)
        {
            if (_userItemInfoList.ContainsKey(uin))
            {
                return _userItemInfoList[uin];
            }
            else
            {
                return SeatGunSkinType.None;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addUser(RoomUser user)
        {
            if (user == null)
                return;
            //自己的位置是0
            if ((int)user.seat != 0)
            {
                // Seat 0 is never stored, so a user at that seat is not found by getUserBySeat or
                // getUserByUin. isLeft is reset so a user object reused after userLeave is marked
                // present again.
                user.isLeft = false;
                _userList[user.seat] = user;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void userLeave(uint uin)
        {
            IRoomUser user = getUserByUin(uin);
            if (!SystemObjectEx.IsNullOrDestroyed(user))
            {
                user.isLeft = true;
                // Removal is by the found user's seat, so only the first seat holding this uin, in
                // getUserByUin's scan order, is removed.
                _userList.Remove(user.seat);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IRoomUser getUserByUin(uint uin)
        {
            // Scans seat values upward from leftTop one step at a time and gives up once the value
            // passes 4, so users stored at seats outside that range are never matched. The first
            // seat whose user has the uin wins.
            UserSeat seat = UserSeat.leftTop;
            while (true)
            {
                if ((int)seat > 4)
                    return null;
                if (_userList.ContainsKey(seat) && _userList[seat].uin == uin)
                    return _userList[seat];
                seat = (UserSeat)((int)seat + 1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IRoomUser getUserBySeat(UserSeat seatid)
        {
            if (_userList.ContainsKey(seatid))
                return _userList[seatid];
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IRoomUser getSelf()
        {
            // Looks up the local user by the uin held in DataUser, so it returns null if that uin
            // is not on any scanned seat.
            return getUserByUin(DataModule<DataUser>.instance.uin);
        }

        //初始化当前房间里的炮台信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initGunList()
        {
            string gunListStr = string.Empty;
            // Only intType 0 and 10 have a per-room gun string to check, from the room list and
            // the VIP table. For other types, or when that string is empty, the room config's
            // GUN_LIST is used.
            if (intType == 0)
            {
                var roomInfo = DataModule<DataRoomList>.instance.getRoomInfo(_roomId);
                if (!SystemObjectEx.IsNullOrDestroyed(roomInfo))
                {
                    if (!StringTools.IsNullOrEmpty(roomInfo.gunlist))
                        gunListStr = roomInfo.gunlist;
                }
            }
            else if (intType == 10)
            {
                var roomInfo = DataModule<DataVipRoomTable>.instance.GetRoomInfo(_roomId);
                if (!SystemObjectEx.IsNullOrDestroyed(roomInfo))
                {
                    if (!StringTools.IsNullOrEmpty(roomInfo.gunlist))
                        gunListStr = roomInfo.gunlist;
                }
            }
            _selfGunList.Clear();
            List<int> gunIDList = null;
            if (StringTools.IsNullOrEmpty(gunListStr))
            {
                tdictroom room = DictManager.instance.getConfigById<tdictroom>(tdictroom.ItemDefine.ROOM_ID, _roomId);
                // With no config row, _selfGunList stays empty, so every later query tries to
                // build it again.
                if (room == null)
                    return;
                gunIDList = room.parseIntList(room.GUN_LIST, ';');
            }
            else
            {
                // Each ';'-separated part must parse as an int, and int.Parse throws otherwise.
                // Example: "3;1;2" gives ids 3, 1 and 2.
                string[] gunArr = gunListStr.Split(';');
                gunIDList = new List<int>();
                for (int i = 0; i < gunArr.Length; i++)
                {
                    string gunID = gunArr[i];
                    gunIDList.Add(int.Parse(gunID));
                }
            }
            if (gunIDList == null)
                return;
            if (gunIDList.Count == 0)
                return;

            // Walks the ids last to first and drops ids with no gun config. The final order comes
            // from the sort below, ascending by Gun_level. List.Sort is not stable, so guns that
            // share a level may end in any order.
            for (int i = gunIDList.Count - 1; i >= 0; i--)
            {
                tDictGun gun = DictManager.instance.getConfigById<tDictGun>(tDictGun.ItemDefine.Gun_ID, (uint)gunIDList[i]);
                if (gun == null)
                    continue;
                _selfGunList.Add(gun);
            }
            _selfGunList.Sort(CompareGunFunc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static int CompareGunFunc(System.Object k1, System.Object k2)
        {
            // Orders by Gun_level only: the lower level comes first, and equal levels compare as
            // 0.
            if (((tDictGun)k1).Gun_level == ((tDictGun)k2).Gun_level)
            {
                return 0;
            }
            else if (((tDictGun)k1).Gun_level > ((tDictGun)k2).Gun_level)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        //当前用户下一级炮台信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public tDictGun getSelfNextGun(tDictGun gun)
        {
            // Builds the list if it is empty. Example: with levels [1,2,3], a gun at index 1
            // returns the level-3 gun. The last gun, or a gun not in the list, returns null.
            if (_selfGunList.Count == 0)
                initGunList();
            if (!_selfGunList.Contains(gun))
                return null;
            int index = _selfGunList.IndexOf(gun);
            if (index == _selfGunList.Count - 1)
                return null;
            return _selfGunList[index + 1];
        }

        //当前用户上一级炮台信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public tDictGun getSelfPreGun(tDictGun gun)
        {
            // Mirror of getSelfNextGun: the first gun in the list, or a gun not in it, gives null.
            if (_selfGunList.Count == 0)
                initGunList();
            if (!_selfGunList.Contains(gun))
                return null;
            int index = _selfGunList.IndexOf(gun);
            if (index == 0)
                return null;
            return _selfGunList[index - 1];
        }

        //获取当前用户炮台最低炮台信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public tDictGun getSelfMinGun()
        {
            // An empty list is built here, but this call still returns null. Only a later call
            // sees the lowest-level gun at index 0.
            if (_selfGunList.Count == 0)
            {
                initGunList();
                return null;
            }
            return _selfGunList[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public tDictGun getSelfMaxGun()
        {
            // Same lazy pattern as getSelfMinGun. After sorting, the last index holds the highest
            // level.
            if (_selfGunList.Count == 0)
            {
                initGunList();
                return null;
            }
            return _selfGunList[_selfGunList.Count - 1];
        }

        //在最大等级限制情况下当前用户炮台最高炮台信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public tDictGun getSelfLimitMaxGun(int theGunLevel)
        {
            //获取自己在这里的最大砲台
            tDictGun theMaxGun = null;

            if (_selfGunList.Count == 0)
            {
                initGunList();
                return null;
            }

            // Starts from the lowest gun, so a limit below every level still returns the gun at
            // index 0.
            theMaxGun = _selfGunList[0];
            tDictGun gun = null;
            // Stops at the first gun above the limit, which relies on the ascending order.
            // Example: with levels [1,3,5], limit 4 returns the level-3 gun and limit 0 returns
            // the level-1 gun.
            for (int i = 0; i < _selfGunList.Count; i++)
            {
                gun = _selfGunList[i];
                if (gun.Gun_level > theGunLevel)
                {
                    break;
                }
                theMaxGun = gun;
            }
            return theMaxGun;
        }
        //在最大等级限制情况下当前用户炮台信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<tDictGun> getSelfLimitGun(int theGunLevel)
        {
            // Returns null, not an empty list, when the list had to be built on this call.
            if (_selfGunList.Count == 0)
            {
                initGunList();
                return null;
            }
            List<tDictGun> result = new List<tDictGun>();
            // Keeps the guns strictly above theGunLevel in their sorted order. Example: levels
            // [1,3,5] with limit 3 give only the level-5 gun.
            result = _selfGunList.FindAll(x => x.Gun_level > theGunLevel);
            return result;
        }
    }
}
