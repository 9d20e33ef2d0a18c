/*
 * Defines wire messages for a PVP room flow and for package item info, each derived from MsgHead
 * and converted to and from a ByteArray. packData calls packHeader, writes the fields in a fixed
 * order, then calls packTail. getData calls getHeader and reads the same fields in the same order,
 * without a tail step. Fields carry no tags, so the sender's write order and the receiver's read
 * order must match exactly. Lists go on the wire as a uint count followed by each element's fields
 * in a fixed order.
 */
using FishStructs;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /// <summary>
    /// Carries four uints in declaration order: uin, roomId, eventType and errorCode.
    /// </summary>
    public class protoPVPeventRoomRespone : MsgHead
    {
        public uint uin;
        public uint roomId;
        public uint eventType;
        public uint errorCode;
        /// <summary>
        /// NoInlining tells the runtime never to inline this method into its callers; every
        /// packData and getData override here carries it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // The header must be written before any field and packTail only after the last one, so
            // fields always sit between the two.
            packHeader(ba);
            ba.write(uin);
            ba.write(roomId);
            ba.write(eventType);
            ba.write(errorCode);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // Reads are positional, so this order must mirror packData; swapping two uint reads
            // gives no error, only exchanged values.
            ba.read(ref uin);
            ba.read(ref roomId);
            ba.read(ref eventType);
            ba.read(ref errorCode);
        }
    }

    /// <summary>
    /// The request body is the header plus a single uin.
    /// </summary>
    public class protoPVPinfoRequest : MsgHead
    {
        public uint uin;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }

    /// <summary>
    /// Nine uints follow the header in the order below, ending with Fees; a reader expecting fewer
    /// fields would leave trailing bytes unread.
    /// </summary>
    public class protoPVPinfoRespone : MsgHead
    {
        public uint uin;
        public uint limitVipMin;
        public uint limitLevelMin;
        public uint limitTotalRechargeMin;
        public uint coinPerIntegral;
        public uint minBetting;
        public uint maxBetting;
        public uint remainTotalBetting;
        public uint Fees;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(limitVipMin);
            ba.write(limitLevelMin);
            ba.write(limitTotalRechargeMin);
            ba.write(coinPerIntegral);
            ba.write(minBetting);
            ba.write(maxBetting);
            ba.write(remainTotalBetting);
            ba.write(Fees);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref limitVipMin);
            ba.read(ref limitLevelMin);
            ba.read(ref limitTotalRechargeMin);
            ba.read(ref coinPerIntegral);
            ba.read(ref minBetting);
            ba.read(ref maxBetting);
            ba.read(ref remainTotalBetting);
            ba.read(ref Fees);
        }
    }

    /// <summary>
    /// Mixes three uints with a string, so the body length depends on the nickname.
    /// </summary>
    public class protoPVPinviteNotify : MsgHead
    {
        public uint uin;
        public uint roomId;
        public uint betting;
        public string nickname;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(roomId);
            ba.write(betting);
            // The string is written last, after the three fixed-size uints, and getData reads it
            // last to match.
            ba.write(nickname);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref roomId);
            ba.read(ref betting);
            ba.read(ref nickname);
        }
    }

    /// <summary>
    /// Names a room by roomId for the given uin.
    /// </summary>
    public class protoPVPjoinRoomRequest : MsgHead
    {
        public uint uin;
        public uint roomId;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(roomId);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref roomId);
        }
    }

    /// <summary>
    /// moraWhat is sent as a raw uint after uin and roomId.
    /// </summary>
    public class protoPVPmoraWhatRequest : MsgHead
    {
        public uint uin;
        public uint roomId;
        public uint moraWhat;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(roomId);
            ba.write(moraWhat);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref roomId);
            ba.read(ref moraWhat);
        }
    }

    /// <summary>
    /// The body is only errorCode.
    /// </summary>
    public class protoPVPmoraWhatRespone : MsgHead
    {
        public uint errorCode;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(errorCode);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref errorCode);
        }
    }

    /// <summary>
    /// Three uints are followed by a counted list of per-player entries.
    /// </summary>
    public class protoPVPresultNotify : MsgHead
    {
        public uint roomId;
        public uint result;
        public uint isGiveUp;
        /// <summary>
        /// No initializer here, so resultInfo must be assigned before packData, which reads its
        /// Count, or getData, which adds to it.
        /// </summary>
        public System.Collections.Generic.List<PVPresultInfo> resultInfo;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(roomId);
            ba.write(result);
            ba.write(isGiveUp);
            // The count prefix lets the reader know how many entries follow; for two entries the
            // body after isGiveUp is the value 2, then twelve fields for the first entry and
            // twelve for the second.
            uint count = (uint)resultInfo.Count;
            ba.write(count);
            // Each entry writes ten fields in this order and then nickname and headPortrait; the
            // read loop in getData repeats this order.
            foreach (PVPresultInfo current in resultInfo)
            {
                ba.write(current.uin);
                ba.write(current.vip);
                ba.write(current.fees);
                ba.write(current.role);
                ba.write(current.moraWhat);
                ba.write(current.betting);
                ba.write(current.isWinner);
                ba.write(current.gainCoin);
                ba.write(current.loseCoin);
                ba.write(current.losePoint);
                ba.write(current.nickname);
                ba.write(current.headPortrait);
            }
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref roomId);
            ba.read(ref result);
            ba.read(ref isGiveUp);
            // The count starts at zero and is then read; a count of 0 skips the loop and leaves
            // the list unchanged.
            uint count = 0U;
            ba.read(ref count);
            for (uint index = 0U; index < count; index++)
            {
                // A fresh entry per iteration keeps entries from sharing state; read into its
                // fields, it is then appended.
                PVPresultInfo info = new PVPresultInfo();
                ba.read(ref info.uin);
                ba.read(ref info.vip);
                ba.read(ref info.fees);
                ba.read(ref info.role);
                ba.read(ref info.moraWhat);
                ba.read(ref info.betting);
                ba.read(ref info.isWinner);
                ba.read(ref info.gainCoin);
                ba.read(ref info.loseCoin);
                ba.read(ref info.losePoint);
                ba.read(ref info.nickname);
                ba.read(ref info.headPortrait);
                // Entries are appended, not replaced, so decoding into a message whose list
                // already holds items keeps the old ones ahead of the new.
                resultInfo.Add(info);
            }
        }
    }

    public class protoPVProomListRequest : MsgHead
    {
        public uint uin;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }

    /// <summary>
    /// The byte[] constructor decodes at once, so the message is filled as soon as it is built.
    /// </summary>
    public class protoPackageInfoChangeNotify : MsgHead
    {
        public protoPackageInfoChangeNotify() { }
        /// <summary>
        /// Field initializers run before the constructor body, so packageList already exists when
        /// getData adds to it here.
        /// </summary>
        public protoPackageInfoChangeNotify(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Unlike resultInfo, this list is created with the object, so an empty message packs a
        /// count of 0.
        /// </summary>
        public System.Collections.Generic.List<PackageInfo> packageList = new System.Collections.Generic.List<PackageInfo>();
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            uint count = (uint)packageList.Count;
            ba.write(count);
            // Each item writes eight fields, from itemId to reverse4, and getData reads them in
            // the same order.
            foreach (PackageInfo current in packageList)
            {
                ba.write(current.itemId);
                ba.write(current.itemTypeId);
                ba.write(current.num);
                ba.write(current.url);
                ba.write(current.itemClass);
                ba.write(current.reverse2);
                ba.write(current.reverse3);
                ba.write(current.reverse4);
            }
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0U;
            ba.read(ref count);
            // Reads count items and appends each; a count of 3 adds three PackageInfo objects
            // after any already present.
            for (uint index = 0U; index < count; index++)
            {
                PackageInfo packageInfo = new PackageInfo();
                ba.read(ref packageInfo.itemId);
                ba.read(ref packageInfo.itemTypeId);
                ba.read(ref packageInfo.num);
                ba.read(ref packageInfo.url);
                ba.read(ref packageInfo.itemClass);
                ba.read(ref packageInfo.reverse2);
                ba.read(ref packageInfo.reverse3);
                ba.read(ref packageInfo.reverse4);
                packageList.Add(packageInfo);
            }
        }
    }

    /// <summary>
    /// Only this class in the document sets protocol_id in its constructor.
    /// </summary>
    public class protoPackageInfoRequest : MsgHead
    {
        /// <summary>
        /// protocol_id is taken from MsgType.PACKAGE_INFO_REQUEST, so a new instance is tagged
        /// before any field is set.
        /// </summary>
        public protoPackageInfoRequest() { protocol_id = (uint)MsgType.PACKAGE_INFO_REQUEST; }
        public uint uin;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // Only uin follows the header, as in packData.
            ba.read(ref uin);
        }
    }
}
