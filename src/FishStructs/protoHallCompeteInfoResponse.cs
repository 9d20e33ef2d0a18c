/*
 * Converts a hall-compete status reply between object and bytes: four scalars, a count-prefixed
 * list of entered room ids, curRewardRoomId, then a second count-prefixed list. packData writes
 * each list as a uint count followed by its elements. getData reads that count and loops that many
 * times, so the two methods must stay in step field for field. The byte-array constructor parses
 * at once, so the fields are filled when it returns.
 */
using System.Collections.Generic;

namespace FishStructs
{
    public class protoHallCompeteInfoResponse : MsgHead
    {
        public protoHallCompeteInfoResponse() { }
        public protoHallCompeteInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public uint beginTime;
        public uint svrTime;
        public uint roomId;
        public List<uint> enterRoomIds = new List<uint>();
        public uint curRewardRoomId;
        public List<uint> rewardRoomIds = new List<uint>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);

            ba.write(uin);
            ba.write(beginTime);
            ba.write(svrTime);
            ba.write(roomId);
            // The count is written before the elements so the reader knows where the list ends and
            // curRewardRoomId begins.
            uint count = (uint)enterRoomIds.Count;
            ba.write(count);
            foreach (uint value in enterRoomIds)
            {
                ba.write(value);
            }
            ba.write(curRewardRoomId);
            uint count1 = (uint)rewardRoomIds.Count;
            ba.write(count1);
            foreach (uint value1 in rewardRoomIds)
            {
                ba.write(value1);
            }

            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
            ba.read(ref beginTime);
            ba.read(ref svrTime);
            ba.read(ref roomId);
            uint len = 0;
            ba.read(ref len);
            // Example: a count of 2 followed by 10 and 11 gives enterRoomIds [10, 11]. A count of
            // 0 reads nothing more.
            for (uint i = 0; i < len; i++)
            {
                uint value = 0;
                ba.read(ref value);
                // getData appends without clearing, so parsing twice into one instance accumulates
                // entries.
                enterRoomIds.Add(value);
            }
            ba.read(ref curRewardRoomId);
            uint len1 = 0;
            ba.read(ref len1);
            for (uint i = 0; i < len1; i++)
            {
                uint value = 0;
                ba.read(ref value);
                rewardRoomIds.Add(value);
            }
        }
    }
}
