/*
 * Converts two messages to and from a ByteArray: a notification holding status, time values, room
 * ids and a schedule id, and a request holding a single uin. packData writes the header, then the
 * fields in a fixed order, then the tail. getData reads the header and then the same fields in
 * that same order, so a field added to one method must go into the other at the same position.
 */
using System;
using System.Collections.Generic;


namespace FishStructs
{
    [Serializable]
    public class protoPonitCompeteStatusNotify : MsgHead
    {
        public protoPonitCompeteStatusNotify() { }
        /// <summary>
        /// The buffer is parsed inside the constructor, so every field is filled once the object
        /// exists.
        /// </summary>
        public protoPonitCompeteStatusNotify(byte[] data) { getData(new ByteArray(data)); }

        public uint status;
        public uint time;
        public uint svrTime;
        public uint roomId;
        public List<uint> enterRoomIds = new List<uint>();
        public uint scheduleId;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(status);
            ba.write(time);
            ba.write(svrTime);
            ba.write(roomId);
            // The list goes out as a uint count followed by that many uints, so room ids 3 and 7
            // are written as 2, 3, 7.
            uint cnt = (uint)enterRoomIds.Count;
            ba.write(cnt);
            foreach (uint it in enterRoomIds)
            {
                ba.write(it);
            }
            ba.write(scheduleId);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref status);
            ba.read(ref time);
            ba.read(ref svrTime);
            ba.read(ref roomId);

            // Read items are appended to enterRoomIds without clearing it, so a second getData
            // call keeps the earlier ids, and a count of 0 leaves the list as it was.
            uint count = 0;
            ba.read(ref count);

            for (UInt32 i = 0; i < count; i++)
            {
                uint item = 0;
                ba.read(ref item);
                enterRoomIds.Add(item);
            }

            ba.read(ref scheduleId);
        }
    }
    [Serializable]
    public class protoPauseHeartbeatRequest : MsgHead
    {
        public protoPauseHeartbeatRequest() { protocol_id = (uint)MsgType.PAUSE_HEARTBEAT_REQUEST; }
        public uint uin;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
        }
    }
}
