/*
 * Holds the high room's table list in memory. RecvRoomTable clears the store and fills it with
 * RoomTable entries, each mapping seats to a player's name and coins. RoomTableWindow reads the
 * list sorted. When the hall is entered with IsEnterHighRoom set, the store requests a fresh list
 * itself.
 */
namespace QWData
{
    public class RoomTableUser
    {
        public string name;
        public uint coinCount;

        public RoomTableUser(string name, uint coinCount)
        {
            this.name = name;
            this.coinCount = coinCount;
        }
    }

    public class RoomTable
    {
        public int index;
        public int num;

        private System.Collections.Generic.Dictionary<UserSeat, RoomTableUser> _userList = new System.Collections.Generic.Dictionary<UserSeat, RoomTableUser>();

        public void addUser(UserSeat seat, RoomTableUser user)       //添加一个用户
        {
            // A null user is ignored, and a second user for the same seat replaces the first.
            if (user == null)
            {
                return;
            }
            _userList[seat] = user;
        }

        public RoomTableUser getUser(UserSeat seat)    //得到用户信息
        {
            if (_userList.ContainsKey(seat))
            {
                return _userList[seat];
            }

            return null;
        }



        /// <summary>
        /// Orders tables by ascending server index: indexes 5, 2, 9 sort to 2, 5, 9, and equal
        /// indexes compare as 0.
        /// </summary>
        public static int compFunc(RoomTable a, RoomTable b)     //排序
        {
            if (a.index > b.index)
            {
                return 1;
            }
            else if (a.index < b.index)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }


    public class DataRoomTable : DataModule<DataRoomTable>
    {
        public bool IsEnterHighRoom { get; set; }     //正在进入高倍因该房间
        public uint HighRoomID { get; set; }       //高倍房间
        private System.Collections.Generic.List<RoomTable> _tableList = new System.Collections.Generic.List<RoomTable>();
        public override void clear()
        {
            // IsEnterHighRoom is left unchanged here; only onLogin resets it.
            HighRoomID = 0;
            _tableList.Clear();
        }

        public override void onLogin()
        {
            base.onLogin();
            clear();
            IsEnterHighRoom = false;
        }

        public void addTable(RoomTable table)
        {
            if (table == null)
                return;
            _tableList.Add(table);
        }

        public RoomTable[] getTableList()
        {
            // Sorts the stored list in place on every call, then returns a copy of it as an array.
            _tableList.Sort(RoomTable.compFunc);
            return _tableList.ToArray();
        }

        public override void enterHall()
        {
            base.enterHall();
            if (IsEnterHighRoom)
            {
                if (DoleManager.instance.ShouldShowDole)
                {
                    //随机邀请弹窗中不应该发送此协议
                    return;
                }
                ValbeRo.ReqmsgBase.getNewItem<DaldaDor.ReqRoomTable>().req(HighRoomID);
            }
        }
    }
}
