/*
 * Serializes request and response messages for treasure detail, notice, open and reset exchanges
 * to and from a ByteArray. Each class writes its fields in a fixed order between packHeader and
 * packTail in packData. getData reads them back after getHeader in exactly that order, so the two
 * methods must always change together. Request classes stamp protocol_id from MsgType in their
 * constructor. Response classes leave it alone and offer a byte[] constructor that decodes at
 * once. Every list goes on the wire as a uint count followed by each element's fields, with no
 * per-element tag.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoTreasureDetailRequest : MsgHead
    {
        /// <summary>
        /// Only the requests set protocol_id here, so a request built with new already carries its
        /// message type before packData runs.
        /// </summary>
        public protoTreasureDetailRequest() { protocol_id = (uint)MsgType.TREASURE_DETAIL_REQUEST; }
        public uint nUin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The single payload field sits between header and tail, so the payload is one uint
            // wide.
            ba.write(nUin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            // getData mirrors packData field for field, reading each value into the matching field
            // by ref.
            getHeader(ba);
            ba.read(ref nUin);
        }
    }

    public class protoTreasureDetailResponse : MsgHead
    {
        public protoTreasureDetailResponse() { }
        /// <summary>
        /// Decoding runs inside the constructor, so the fields are filled as soon as the object
        /// exists. Input that getData cannot read fails here instead of at a later call.
        /// </summary>
        public protoTreasureDetailResponse(byte[] data) { getData(new ByteArray(data)); }

        public int nResult;
        public uint nTreasureId;
        public uint nScore;
        public uint nOpenAllScore;
        public uint nResetScore;
        public uint nCostScore;
        public string szIconUrl;
        public string szUrl;
        /// <summary>
        /// Both lists start empty rather than null, so packData can always take Count, and getData
        /// can append without a null check.
        /// </summary>
        public List<ChestItem> vecChestList = new List<ChestItem>();
        public List<ChestItem> vecPreChestList = new List<ChestItem>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(nResult);
            ba.write(nTreasureId);
            ba.write(nScore);
            ba.write(nOpenAllScore);
            ba.write(nResetScore);
            ba.write(nCostScore);
            ba.write(szIconUrl);
            ba.write(szUrl);
            // The count is written before the items so the reader knows how many four-field groups
            // follow. For example, two chests give a count of 2 followed by eight values, and an
            // empty list writes just 0.
            uint nChestListCount = (uint)vecChestList.Count;
            ba.write(nChestListCount);
            // Each ChestItem is flattened as nIndex, nId, nStatus, nNumber. getData reads the same
            // four fields in the same order.
            foreach(ChestItem obj in vecChestList)
            {
                ba.write(obj.nIndex);
                ba.write(obj.nId);
                ba.write(obj.nStatus);
                ba.write(obj.nNumber);
            }
            // The second list follows straight after the first, with its own count. A reader
            // therefore has to finish the first loop before it can find this count.
            uint nPreChestListCount = (uint)vecPreChestList.Count;
            ba.write(nPreChestListCount);
            foreach(ChestItem obj in vecPreChestList)
            {
                ba.write(obj.nIndex);
                ba.write(obj.nId);
                ba.write(obj.nStatus);
                ba.write(obj.nNumber);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref nResult);
            ba.read(ref nTreasureId);
            ba.read(ref nScore);
            ba.read(ref nOpenAllScore);
            ba.read(ref nResetScore);
            ba.read(ref nCostScore);
            ba.read(ref szIconUrl);
            ba.read(ref szUrl);
            // The count starts at 0 and is overwritten by the read. The loop then creates exactly
            // that many ChestItems.
            uint nChestListCount = 0;
            ba.read(ref nChestListCount);
            for(uint ii = 0; ii < nChestListCount; ++ii)
            {
                ChestItem obj = new ChestItem();
                ba.read(ref obj.nIndex);
                ba.read(ref obj.nId);
                ba.read(ref obj.nStatus);
                ba.read(ref obj.nNumber);
                // Decoded items are appended to whatever the list already holds, since getData
                // never clears it first.
                vecChestList.Add(obj);
            }
            uint nPreChestListCount = 0;
            ba.read(ref nPreChestListCount);
            // This loop works the same way as the one above but fills vecPreChestList, so the two
            // lists stay separate on decode.
            for(uint ii = 0; ii < nPreChestListCount; ++ii)
            {
                ChestItem obj = new ChestItem();
                ba.read(ref obj.nIndex);
                ba.read(ref obj.nId);
                ba.read(ref obj.nStatus);
                ba.read(ref obj.nNumber);
                vecPreChestList.Add(obj);
            }
        }
    }

    public class protoTreasureNoticeRequest : MsgHead
    {
        public protoTreasureNoticeRequest() { protocol_id = (uint)MsgType.TREASURE_NOTICE_REQUEST; }
        public uint nUin;
        public uint nTreasureId;
        /// <summary>
        /// nLastIndex is the last field written, after nUin and nTreasureId, and the reader expects
        /// the same three uints in that order.
        /// </summary>
        public uint nLastIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(nUin);
            ba.write(nTreasureId);
            ba.write(nLastIndex);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref nUin);
            ba.read(ref nTreasureId);
            ba.read(ref nLastIndex);
        }
    }

    public class protoTreasureNoticeResponse : MsgHead
    {
        public protoTreasureNoticeResponse() { }
        public protoTreasureNoticeResponse(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Unlike the other treasure ids in this file, this field is a signed int. It is written
        /// and read with that type, so the width on the wire follows the field's declared type.
        /// </summary>
        public int nTreasureId;
        public List<TreasureNotice> vecNoticeList = new List<TreasureNotice>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(nTreasureId);
            uint nNoticeListCount = (uint)vecNoticeList.Count;
            ba.write(nNoticeListCount);
            // Each notice is flattened as index, time, account string and content string. The
            // strings use ByteArray's own string encoding in both directions.
            foreach(TreasureNotice obj in vecNoticeList)
            {
                ba.write(obj.nIndex);
                ba.write(obj.nTime);
                ba.write(obj.szAccount);
                ba.write(obj.szContent);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref nTreasureId);
            uint nNoticeListCount = 0;
            ba.read(ref nNoticeListCount);
            // With a count of 0 the loop body never runs and vecNoticeList keeps its previous
            // contents.
            for(uint ii = 0; ii < nNoticeListCount; ++ii)
            {
                TreasureNotice obj = new TreasureNotice();
                ba.read(ref obj.nIndex);
                ba.read(ref obj.nTime);
                ba.read(ref obj.szAccount);
                ba.read(ref obj.szContent);
                vecNoticeList.Add(obj);
            }
        }
    }

    public class protoTreasureOpenRequest : MsgHead
    {
        public protoTreasureOpenRequest() { protocol_id = (uint)MsgType.TREASURE_OPEN_REQUEST; }
        public uint nUin;
        public uint nTreasureId;
        /// <summary>
        /// nOpenType is a byte, so it occupies a narrower slot between nTreasureId and nIndex.
        /// Changing its type would shift every later field for the reader.
        /// </summary>
        public byte nOpenType;
        public uint nIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(nUin);
            ba.write(nTreasureId);
            // The write order here, uin, treasure id, open type, then index, must match the read
            // order in getData.
            ba.write(nOpenType);
            ba.write(nIndex);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref nUin);
            ba.read(ref nTreasureId);
            ba.read(ref nOpenType);
            ba.read(ref nIndex);
        }
    }

    public class protoTreasureOpenResponse : MsgHead
    {
        public protoTreasureOpenResponse() { }
        public protoTreasureOpenResponse(byte[] data) { getData(new ByteArray(data)); }

        public int nResult;
        public uint nTreasureId;
        /// <summary>
        /// The response echoes nOpenType and nIndex back alongside nResult, in the same types used
        /// by the request.
        /// </summary>
        public byte nOpenType;
        public uint nIndex;
        public List<ChestItem> vecChestList = new List<ChestItem>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(nResult);
            ba.write(nTreasureId);
            ba.write(nOpenType);
            ba.write(nIndex);
            // As in the detail response, the chest list is a uint count followed by four fields
            // per ChestItem.
            uint nChestListCount = (uint)vecChestList.Count;
            ba.write(nChestListCount);
            foreach(ChestItem obj in vecChestList)
            {
                ba.write(obj.nIndex);
                ba.write(obj.nId);
                ba.write(obj.nStatus);
                ba.write(obj.nNumber);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref nResult);
            ba.read(ref nTreasureId);
            ba.read(ref nOpenType);
            ba.read(ref nIndex);
            uint nChestListCount = 0;
            ba.read(ref nChestListCount);
            // Each iteration builds a new ChestItem before reading into it by ref, so no list
            // entries share an instance.
            for(uint ii = 0; ii < nChestListCount; ++ii)
            {
                ChestItem obj = new ChestItem();
                ba.read(ref obj.nIndex);
                ba.read(ref obj.nId);
                ba.read(ref obj.nStatus);
                ba.read(ref obj.nNumber);
                vecChestList.Add(obj);
            }
        }
    }

    public class protoTreasureResetRequest : MsgHead
    {
        /// <summary>
        /// The reset request carries only the user and treasure ids, two uints between header and
        /// tail.
        /// </summary>
        public protoTreasureResetRequest() { protocol_id = (uint)MsgType.TREASURE_RESET_REQUEST; }
        public uint nUin;
        public uint nTreasureId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(nUin);
            ba.write(nTreasureId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref nUin);
            ba.read(ref nTreasureId);
        }
    }

    public class protoTreasureResetResponse : MsgHead
    {
        public protoTreasureResetResponse() { }
        public protoTreasureResetResponse(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// nResult is signed and comes first in the payload, ahead of the echoed nTreasureId.
        /// </summary>
        public int nResult;
        public uint nTreasureId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(nResult);
            ba.write(nTreasureId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            // The header is consumed first so that the reads that follow start at the payload.
            getHeader(ba);
            ba.read(ref nResult);
            ba.read(ref nTreasureId);
        }
    }
}
