/*
 * Decodes a notification that lists, per player, the items they wear, after MsgHead's header. The
 * layout is a 4-byte entry count, then for each entry a uin followed by a 4-byte item count and
 * that many 4-byte item values, each appended to that entry's itemList.
 */
namespace FishStructs
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class protoWearedItemsNotify : MsgHead
    {
        public protoWearedItemsNotify() { }
        public protoWearedItemsNotify(byte[] data) { getData(new ByteArray(data)); }

        public List<PlayerWearedItems> itemList = new List<PlayerWearedItems>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint i;
            uint arrayLength_0 = 0;
            uint j;
            PlayerWearedItems wearedItems;
            uint item;
            uint itemCount;
            ba.read(ref arrayLength_0);
            for (i = 0; i < arrayLength_0; i++)
            {
                wearedItems = new PlayerWearedItems();
                ba.read(ref wearedItems.uin);
                item = 0;
                itemCount = 0;
                ba.read(ref itemCount);
                for (j = 0; j < itemCount; j++)
                {
                    // item is reused across iterations; as a value type, each Add stores its own
                    // copy.
                    ba.read(ref item);
                    wearedItems.itemList.Add(item);
                }
                itemList.Add(wearedItems);
            }
        }
    }
}
