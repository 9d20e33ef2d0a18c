/*
 * Fetches the high room's table list from the game server and shows it. ReqRoomTable.req shows the
 * wait window and sends the room id. RecvRoomTable.onRecv hides that window, rebuilds the shared
 * DataRoomTable store from the reply, and opens RoomTableWindow, which reads the store.
 */
using FishStructs;
using QWData;

namespace DaldaDor
{
    public class RecvRoomTable : ValbeRo.RecvmsgBase
    {
        protected override bool onRecv()
        {
            WaitWindow.instance.hide();
            var proto = new RoomTableRespone(msgdata);

            RoomItem item = DataModule<DataRoomList>.instance.getNormalItem(NORMAL_ROOMLEVEL.HIGH);
            // Without a high room entry the reply is dropped before clear() runs, so the
            // previously stored tables stay.
            if (item == null)
            {
                return false;
            }

            DataModule<DataRoomTable>.instance.clear();
            DataModule<DataRoomTable>.instance.HighRoomID = item.id;
            int index = 1;
            foreach (var iter in proto.table)
            {
                var table = new RoomTable();
                // index keeps the server's key, which getTableList sorts by. num below is only the
                // display number, counted from 1 in reply order.
                table.index = iter.Key;
                foreach (var player in iter.Value)
                {
                    // A seat id that maps to no UserSeat value comes back as Unknow, and that
                    // player is skipped.
                    UserSeat seatId = GlobalTool.getEnumValue<UserSeat>(player.seatId, UserSeat.Unknow);
                    if (seatId == UserSeat.Unknow)
                    {
                        continue;
                    }

                    table.addUser(seatId, new RoomTableUser(player.nick, player.coin));
                }
                table.num = index++; //充值排行榜后 index不能取服务器返回的index
                DataModule<DataRoomTable>.instance.addTable(table);
            }
            showTablePanel();
            return true;
        }

        private void showTablePanel()
        {
            WindowManager.CreateWindow<RoomTableWindow>(false, true, true, null);
        }
    }

    public class ReqRoomTable : ValbeRo.ReqmsgBase
    {
        public void req(uint roomid)
        {
            WaitWindow.instance.show();
            RoomTableRequest req;
            req = new RoomTableRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            req.roomId = roomid;
            send(req, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }
}
