/*
 * Request and reply handlers for VIP room messages sent to the game server. ReqVipRoomState asks
 * for the sign-up status of one room id, and RecvVipRoomState turns the reply into a VipRoomState
 * sent as a UI event. ReqVipRoomTable asks for the room list for the current user's uin, and
 * RecvVipRoomTable rebuilds DataVipRoomTable from the reply and then tells VipRoomTableManager.
 * Each request shows the wait window and each reply handler hides it before reading the data.
 */
using QWData;
using ValbeRo;
namespace DaldaDor
{
    /// <summary>
    /// Event payload for RecvVipRoomStateNotify, filled from the reply's roomId and result.
    /// </summary>
    public class VipRoomState
    {
        public uint roomid;
        public int state;
    }

    public class RecvVipRoomState : RecvmsgBase
    {
        public RecvVipRoomState()
        {
        }


        protected override bool onRecv()
        {
            WaitWindow.instance.hide();

            FishStructs.protoVipRoomSignUpStatusResponse recvData = new FishStructs.protoVipRoomSignUpStatusResponse(msgdata);
            // The reply is not kept anywhere else, so listeners of this event are the only ones
            // that see the status.
            EventSystem.sendEvent(Event_UI.RecvVipRoomStateNotify, new VipRoomState { roomid = recvData.roomId, state = recvData.result });

            return true;
        }
    }

    public class ReqVipRoomState : ReqmsgBase
    {
        public ReqVipRoomState()
        {
        }

        public void req(uint roomId)
        {
            WaitWindow.instance.show();

            FishStructs.protoVipRoomSignUpStatusRequest data = new FishStructs.protoVipRoomSignUpStatusRequest();
            data.roomId = roomId;
            
            send(data, SEVER_TYPE.GAME_SERVER);
        }
    }

    public class RecvVipRoomTable : RecvmsgBase
    {
        public RecvVipRoomTable()
        {
        }


        protected override bool onRecv()
        {
            WaitWindow.instance.hide();

            FishStructs.protoVipRoomListResponse recvData = new FishStructs.protoVipRoomListResponse(msgdata);
            if (recvData == null)
            {
                return false;

            }
            // Clearing first stops rooms from an earlier list from staying in the table.
            DataVipRoomTable.instance.clear();
            int num = recvData.vipRoomList.Count;
            for(int i=0; i<num; i++)
            {
                FishStructs.VipRoomInfo info = recvData.vipRoomList[i];
                VipRoomtableCellInfo cell = new VipRoomtableCellInfo();
                // Entries whose Init fails are skipped, so the table can hold fewer rooms than
                // num.
                if(!cell.Init(info))
                {
                    continue;
                }
                DataVipRoomTable.instance.AddRoomInfo(cell);
            }
            // The manager is told only after the loop, so its listeners see the complete table.
            MonoManagerBase<VipRoomTableManager, IVipRoomTableManager>.instance.OnRecvVipRoomTable();
            return true;
        }
    }

    public class ReqVipRoomTable : ReqmsgBase
    {
        public ReqVipRoomTable()
        {
        }
        
        public void req()
        {
            WaitWindow.instance.show();

            FishStructs.protoVipRoomListRequest data = new FishStructs.protoVipRoomListRequest();
            data.uin = DataUser.instance.uin;
            send(data, SEVER_TYPE.GAME_SERVER);
        }

    }
}
