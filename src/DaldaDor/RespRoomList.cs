/*
 * Decodes a room-list reply and adds each room to DataRoomList in order. It then raises
 * Event_Hall.recvRoomList once, so listeners run only after every room is stored; an empty list
 * still raises the event.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;


namespace DaldaDor
{
    public class RespRoomList : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public RespRoomList() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            RoomListRespone info = new RoomListRespone(msgdata);
            if (info == null)
            {
                return false;
            }

            foreach (RoomListData p in info.room_data)
            {
                DataModule<DataRoomList>.instance.addRoom(p);
            }
            EventSystem.sendEvent(Event_Hall.recvRoomList, null);
            return true;
        }
    }
}
