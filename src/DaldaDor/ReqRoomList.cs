/*
 * Requests the room list for an area and game type from the game server, either from explicit ids
 * or from the area info DataRoomList holds for a ROOM_TYPE.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;


namespace DaldaDor
{

    public class ReqRoomList : ReqmsgBase
    {
        /// <summary>
        /// One request object is reused by every call, so each send carries the ids of the latest
        /// call.
        /// </summary>
        private RoomListRequest _roomList = new RoomListRequest();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getList(uint area_typeid, uint game_typeid)
        {
            _roomList.game_typeid = game_typeid;
            _roomList.area_typeid = area_typeid;
            send(_roomList, SEVER_TYPE.GAME_SERVER);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getList(ROOM_TYPE type)
        {
            AreaItem info = DataModule<DataRoomList>.instance.getAreaInfo(type);
            // Nothing is sent when no area info exists for the type.
            if (info != null) getList(info.areaId, info.gameId);
        }
    }


}
