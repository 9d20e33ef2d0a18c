/*
 * Converts a package list response to and from a ByteArray, where each PackageInfo entry is eight
 * fields in a fixed order after a uint count. packData writes the header, the count, every entry
 * and then the tail. getData reads the header and the count, then builds one new PackageInfo per
 * entry and appends it to packageList.
 */
using System;
using System.Collections.Generic;


namespace FishStructs
{
    [Serializable]
    public class protoPackageInfoResponse : MsgHead
    {
        public protoPackageInfoResponse() { }
        public protoPackageInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public List<PackageInfo> packageList = new List<PackageInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // An empty list writes only a count of 0 between the header and the tail.
            uint cnt = (uint)packageList.Count;
            ba.write(cnt);
            foreach (PackageInfo it in packageList)
            {
                ba.write(it.itemId);
                ba.write(it.itemTypeId);
                ba.write(it.num);
                ba.write(it.url);
                ba.write(it.itemClass);
                ba.write(it.reverse2);
                ba.write(it.reverse3);
                ba.write(it.reverse4);
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            uint count = 0;
            ba.read(ref count);

            for (UInt32 i = 0; i < count; i++)
            {
                // These eight reads follow the exact order of the eight writes in packData. Moving
                // or dropping any one of them would put every later field of this entry, and of
                // all following entries, in the wrong place.
                PackageInfo item = new PackageInfo();
                ba.read(ref item.itemId);
                ba.read(ref item.itemTypeId);
                ba.read(ref item.num);
                ba.read(ref item.url);
                ba.read(ref item.itemClass);
                ba.read(ref item.reverse2);
                ba.read(ref item.reverse3);
                ba.read(ref item.reverse4);

                packageList.Add(item);
            }
        }
    }
}
