/*
 * Encodes and decodes a message that maps ushort keys to lists of players, framed by MsgHead's
 * header. After the header come a 4-byte entry count, then per entry a 2-byte key and a 4-byte
 * player count, then each player's nick, coin and seatId in that order. packData and getData must
 * keep this exact order and field set, since ByteArray carries no type tags.
 */
namespace FishStructs
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class RoomTableRespone : MsgHead
    {
        public RoomTableRespone() { }
        /// <summary>
        /// Parses at once, so the object is filled on construction.
        /// </summary>
        public RoomTableRespone(byte[] data) { getData(new ByteArray(data)); }

        public Dictionary<ushort, List<PlayerInfo>> table = new Dictionary<ushort, List<PlayerInfo>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            //批量写PlayerInfo
            ba.write(table.Count);
            foreach (KeyValuePair<ushort, List<PlayerInfo>> kv in table)
            {
                ba.write(kv.Key);
                ba.write(kv.Value.Count);
                foreach (PlayerInfo val in kv.Value)
                {
                    ba.write(val.nick);
                    ba.write(val.coin);
                    ba.write(val.seatId);
                }
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint i;
            uint arrayLength = 0;
            uint j;
            ushort ushortValue;
            List<PlayerInfo> playerInfoList;
            uint playerInfoListLength;
            PlayerInfo playerInfoValue;
            // Reads the count that packData wrote as int; it is the same four bytes, read
            // unsigned.
            ba.read(ref arrayLength);
            for (i = 0; i < arrayLength; i++)
            {
                ushortValue = 0;
                playerInfoListLength = 0;
                ba.read(ref ushortValue);
                playerInfoList = new List<PlayerInfo>();
                ba.read(ref playerInfoListLength);
                for (j = 0; j < playerInfoListLength; j++)
                {
                    playerInfoValue = new PlayerInfo();
                    ba.read(ref playerInfoValue.nick);
                    ba.read(ref playerInfoValue.coin);
                    ba.read(ref playerInfoValue.seatId);
                    playerInfoList.Add(playerInfoValue);
                }
                // Dictionary.Add throws on a repeated key, and getData never clears table, so a
                // second call on the same object adds to or collides with earlier entries.
                table.Add(ushortValue, playerInfoList);
            }
        }
    }
}
