/*
 * Asks the game server to seat the current user at the given room, table and seat, sending through
 * waitsend rather than send.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System;

namespace DaldaDor
{
    public class ReqJoinSpecifyTable : ValbeRo.ReqmsgBase
    {
        public void req(UInt32 room, UInt32 tableId, UInt16 seat)
        {
            EnterSpecifySeatRequest proto = new EnterSpecifySeatRequest();
            proto.uin = DataModule<DataUser>.instance.uin;
            proto.roomId = room;
            proto.tableId = tableId;
            proto.seatId = seat;
            waitsend(proto as MsgHead, SEVER_TYPE.GAME_SERVER);
        }
    }
}
