/*
 * Defines message types that turn themselves into bytes through a ByteArray and read themselves
 * back from one, all derived from MsgHead. Each packData writes the header, then the fields in a
 * fixed order, then the tail. Each getData reads the header and then the same fields in the same
 * order; it does not read the tail. Lists are sent as a uint element count followed by the
 * elements. Some types set protocol_id in their parameterless constructor, and types with a byte[]
 * constructor decode the buffer as soon as they are built.
 */
using System.Collections.Generic;

namespace FishStructs
{
    /// <summary>
    /// Carries a list of auction publish records, each sent as ten fields in a fixed order.
    /// </summary>
    public class protoSynAuctionPublishInfoNotify : MsgHead
    {
        public protoSynAuctionPublishInfoNotify() { }
        /// <summary>
        /// The field initializer on the list runs before this body, so getData has a list to add
        /// to.
        /// </summary>
        public protoSynAuctionPublishInfoNotify(byte[] data) { getData(new ByteArray(data)); }

        public List<AuctionPublishInfo> auctionPublishInfo = new List<AuctionPublishInfo>();
        public override void packData(ByteArray ba)
        {
            // Set to zero here and then replaced by the real count; the count is always written,
            // even when it is zero.
            uint auctionPublishInfoSize = 0;
            packHeader(ba);
            auctionPublishInfoSize = (uint)auctionPublishInfo.Count;
            ba.write(auctionPublishInfoSize);
            // The order of fields in this loop is the wire layout, so it must match the reads in
            // getData field for field; swapping two writes would shift every later value on the
            // reading side.
            foreach (var auctionPublishInfo_elem in auctionPublishInfo)
            {
                ba.write(auctionPublishInfo_elem.index);
                ba.write(auctionPublishInfo_elem.itemId);
                ba.write(auctionPublishInfo_elem.periods);
                ba.write(auctionPublishInfo_elem.totalShare);
                ba.write(auctionPublishInfo_elem.userShare);
                ba.write(auctionPublishInfo_elem.winnerShare);
                ba.write(auctionPublishInfo_elem.winnerName);
                ba.write(auctionPublishInfo_elem.publishTime);
                ba.write(auctionPublishInfo_elem.bWin);
                ba.write(auctionPublishInfo_elem.countDown);
            }
            // The tail goes after the last element; getData stops after the elements and never
            // reads it.
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            uint auctionPublishInfoSize = 0;
            getHeader(ba);
            // The count comes first; for example, a count of 2 makes the loop read twenty field
            // values, ten for each element, and a count of 0 leaves the list as it was.
            ba.read(ref auctionPublishInfoSize);
            for (uint i = 0; i < auctionPublishInfoSize; i++)
            {
                // A new element is built on each pass, so every entry in the list is a separate
                // object filled by its own reads.
                AuctionPublishInfo auctionPublishInfo_elem = new AuctionPublishInfo();
                ba.read(ref auctionPublishInfo_elem.index);
                ba.read(ref auctionPublishInfo_elem.itemId);
                ba.read(ref auctionPublishInfo_elem.periods);
                ba.read(ref auctionPublishInfo_elem.totalShare);
                ba.read(ref auctionPublishInfo_elem.userShare);
                ba.read(ref auctionPublishInfo_elem.winnerShare);
                ba.read(ref auctionPublishInfo_elem.winnerName);
                ba.read(ref auctionPublishInfo_elem.publishTime);
                ba.read(ref auctionPublishInfo_elem.bWin);
                ba.read(ref auctionPublishInfo_elem.countDown);
                // Entries are added to whatever the list already holds; the list is not cleared
                // before reading.
                auctionPublishInfo.Add(auctionPublishInfo_elem);
            }
        }
    }

    /// <summary>
    /// Same layout as the publish notify (header, uint count, elements, tail), with seven fields
    /// per element.
    /// </summary>
    public class protoSynAuctionShareInfoNotify : MsgHead
    {
        public protoSynAuctionShareInfoNotify() { }
        public protoSynAuctionShareInfoNotify(byte[] data) { getData(new ByteArray(data)); }

        public List<AuctionShareNotify> auctionShareNotify = new List<AuctionShareNotify>();
        public override void packData(ByteArray ba)
        {
            uint auctionShareNotifySize = 0;
            packHeader(ba);
            auctionShareNotifySize = (uint)auctionShareNotify.Count;
            ba.write(auctionShareNotifySize);
            // The write order here and the read order in getData must stay the same.
            foreach (var auctionShareNotify_elem in auctionShareNotify)
            {
                ba.write(auctionShareNotify_elem.index);
                ba.write(auctionShareNotify_elem.itemId);
                ba.write(auctionShareNotify_elem.periods);
                ba.write(auctionShareNotify_elem.currentShare);
                ba.write(auctionShareNotify_elem.userShare);
                ba.write(auctionShareNotify_elem.status);
                ba.write(auctionShareNotify_elem.countDown);
            }
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            uint auctionShareNotifySize = 0;
            getHeader(ba);
            ba.read(ref auctionShareNotifySize);
            // Each pass reads the seven fields of one element and then adds it to the list.
            for (uint i = 0; i < auctionShareNotifySize; i++)
            {
                AuctionShareNotify auctionShareNotify_elem = new AuctionShareNotify();
                ba.read(ref auctionShareNotify_elem.index);
                ba.read(ref auctionShareNotify_elem.itemId);
                ba.read(ref auctionShareNotify_elem.periods);
                ba.read(ref auctionShareNotify_elem.currentShare);
                ba.read(ref auctionShareNotify_elem.userShare);
                ba.read(ref auctionShareNotify_elem.status);
                ba.read(ref auctionShareNotify_elem.countDown);
                auctionShareNotify.Add(auctionShareNotify_elem);
            }
        }
    }

    /// <summary>
    /// A single uint after the header; the byte[] constructor decodes it right away.
    /// </summary>
    public class protoSynNewMsgNotify : MsgHead
    {
        public protoSynNewMsgNotify() { }
        public protoSynNewMsgNotify(byte[] data) { getData(new ByteArray(data)); }

        public uint count;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(count);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref count);
        }
    }

    public class protoSynUserQuitAuctionNotify : MsgHead
    {
        /// <summary>
        /// Sets protocol_id from MsgType when the object is created. This type has no byte[]
        /// constructor, so to decode one you call getData on an instance.
        /// </summary>
        public protoSynUserQuitAuctionNotify() { protocol_id = (uint)MsgType.PROTO_SYN_USERQUITAUCTIONNOTIFY; }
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

    public class protoSynUserQuitMsgBoardNotify : MsgHead
    {
        /// <summary>
        /// Same shape as the auction quit notify, a uin after the header, but it sets a different
        /// MsgType value as protocol_id.
        /// </summary>
        public protoSynUserQuitMsgBoardNotify() { protocol_id = (uint)MsgType.PROTO_SYN_USER_QUIT_MSG_BOARD_NOTIFY; }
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

    public class protoSyncCompetUserNick : MsgHead
    {
        public uint uin;
        /// <summary>
        /// Written after uin and read back in the same place; how the string is stored in the
        /// buffer is up to ByteArray.
        /// </summary>
        public string nick;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(nick);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref nick);
        }
    }

    public class protoSyncSeatInfoRequest : MsgHead
    {
        public uint uin;
        public uint tableId;
        /// <summary>
        /// A single byte on the wire, unlike the uint fields around it, so it must be read back
        /// into a byte.
        /// </summary>
        public byte seatId;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(tableId);
            ba.write(seatId);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref tableId);
            ba.read(ref seatId);
        }
    }

    /// <summary>
    /// Starts with the same three fields in the same order as the seat info request, then adds the
    /// signed result and the coin amount.
    /// </summary>
    public class protoSyncSeatInfoRespone : MsgHead
    {
        public uint uin;
        public uint tableId;
        public byte seatId;
        public int result;
        public uint coin;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(tableId);
            ba.write(seatId);
            ba.write(result);
            ba.write(coin);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref tableId);
            ba.read(ref seatId);
            ba.read(ref result);
            ba.read(ref coin);
        }
    }

    /// <summary>
    /// Carries only the uin, with no protocol_id set in its constructor.
    /// </summary>
    public class protoTableListRequest : MsgHead
    {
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

    /// <summary>
    /// Sends a list of table ids; for example, the ids 3 and 7 are written as the count 2 followed
    /// by 3 and 7.
    /// </summary>
    public class protoTableOpenRequest : MsgHead
    {
        public List<uint> vecTableId = new List<uint>();
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The count is taken from the list at the moment of packing, so ids added later are
            // not sent.
            uint vecTableIdSize = (uint)vecTableId.Count;
            ba.write(vecTableIdSize);
            foreach (var vecTableId_elem in vecTableId)
            {
                ba.write(vecTableId_elem);
            }
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            uint vecTableIdSize = 0;
            // One local is reused for every read; because uint is a value type, each Add stores
            // its own copy.
            uint vecTableId_elem = 0;
            getHeader(ba);
            ba.read(ref vecTableIdSize);
            for (uint i = 0; i < vecTableIdSize; i++)
            {
                ba.read(ref vecTableId_elem);
                vecTableId.Add(vecTableId_elem);
            }
        }
    }

    public class protoTreasureChestLotteryRequest : MsgHead
    {
        /// <summary>
        /// Sets protocol_id from MsgType here; the uin and lottery_id are then written in that
        /// order.
        /// </summary>
        public protoTreasureChestLotteryRequest() { protocol_id = (uint)MsgType.TREASURE_CHEST_LOTTERY_REQUEST; }
        public uint uin;
        public uint lottery_id;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(lottery_id);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref lottery_id);
        }
    }

    public class protoTreasureChestLotteryResponse : MsgHead
    {
        public protoTreasureChestLotteryResponse() { }
        /// <summary>
        /// Decodes rewardid and then error_code from the buffer as soon as the object is built.
        /// </summary>
        public protoTreasureChestLotteryResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint rewardid;
        public uint error_code;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(rewardid);
            ba.write(error_code);
            packTail(ba);
        }
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref rewardid);
            ba.read(ref error_code);
        }
    }
}
