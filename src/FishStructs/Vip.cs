/*
 * Defines paired request and response messages that derive from MsgHead and convert themselves to
 * and from a ByteArray. Each packData calls packHeader, writes its fields in a fixed order, then
 * calls packTail, while getData calls getHeader and reads the same fields back in that same order,
 * so the two methods must be kept in step whenever a field is added, removed or moved. Lists go on
 * the wire as a uint count followed by every element's fields in turn. Request classes set
 * protocol_id in their constructor, and most response classes offer a byte[] constructor that
 * decodes at once.
 */
using System;
using System.Collections.Generic;

namespace FishStructs 
{
/// <summary>
/// Carries a result code, a string sign and a list of VIP_INFO entries, each written as seventeen
/// fields in a row with no separator between entries.
/// </summary>
public class protoVipDictResponse : MsgHead
    {
        public uint result;
        public string sign;
        /// <summary>
        /// Created empty so that packData can always take Count and getData can Add without a null
        /// check.
        /// </summary>
        public List<VIP_INFO> vecDictVip = new List<VIP_INFO>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(this.result);
            ba.write(this.sign);
            // The count comes before the entries so that getData knows how many entries to read;
            // an empty list writes only this zero.
            ba.write((uint)this.vecDictVip.Count);
            // The field order here must match the reads in getData exactly, because the stream has
            // no field tags; swapping two writes would shift every later value read.
            foreach (VIP_INFO obj_iter in this.vecDictVip)
            {
                ba.write(obj_iter.id);
                ba.write(obj_iter.level);
                ba.write(obj_iter.exp);
                ba.write(obj_iter.exp_interval);
                ba.write(obj_iter.reward);
                ba.write(obj_iter.fish_conversion);
                ba.write(obj_iter.conversion_lottery);
                ba.write(obj_iter.seven_reward);
                ba.write(obj_iter.match_plus);
                ba.write(obj_iter.privileges);
                ba.write(obj_iter.permutation);
                ba.write(obj_iter.seven_describe);
                ba.write(obj_iter.signin_plus);
                ba.write(obj_iter.oar);
                ba.write(obj_iter.oar_times);
                ba.write(obj_iter.remittance_times);
                ba.write(obj_iter.present_coin_tax);
            }
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            // Starts at zero and holds the entry count read from the stream, which bounds the loop
            // below.
            uint num1 = default(uint);

            getHeader(ba);
            ba.read(ref result);
            ba.read(ref sign);
            ba.read(ref num1);
            // For a stream whose count is 2, this loop builds two VIP_INFO objects and reads 34
            // fields in total; a count of 0 skips the loop and leaves the list as it was.
            for (uint num2 = 0; num2 < num1; ++num2)
            {
                VIP_INFO pVar1 = new VIP_INFO();
                ba.read(ref pVar1.id);
                ba.read(ref pVar1.level);
                ba.read(ref pVar1.exp);
                ba.read(ref pVar1.exp_interval);
                ba.read(ref pVar1.reward);
                ba.read(ref pVar1.fish_conversion);
                ba.read(ref pVar1.conversion_lottery);
                ba.read(ref pVar1.seven_reward);
                ba.read(ref pVar1.match_plus);
                ba.read(ref pVar1.privileges);
                ba.read(ref pVar1.permutation);
                ba.read(ref pVar1.seven_describe);
                ba.read(ref pVar1.signin_plus);
                ba.read(ref pVar1.oar);
                ba.read(ref pVar1.oar_times);
                ba.read(ref pVar1.remittance_times);
                ba.read(ref pVar1.present_coin_tax);
                // Entries are appended, so decoding into an instance whose list already holds
                // items adds to those items rather than replacing them.
                vecDictVip.Add(pVar1);
            }
        }
    }
/// <summary>
/// Asks for a room list by uin, a single uint after the header.
/// </summary>
public class protoVipRoomListRequest : MsgHead
    {
        /// <summary>
        /// Stamps the message with its MsgType so the header written by packHeader names this
        /// request.
        /// </summary>
        public protoVipRoomListRequest() { protocol_id = (uint)MsgType.VIP_ROOMLIST_REQUEST; }
        public uint uin;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(this.uin);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref this.uin);
        }
    }
/// <summary>
/// Carries a list of VipRoomInfo records, each sent as fifteen fields in the order shown in
/// packData.
/// </summary>
public class protoVipRoomListResponse : MsgHead
    {
        public protoVipRoomListResponse() { }
        /// <summary>
        /// Decodes the given bytes at once, so the fields are filled as soon as construction ends.
        /// </summary>
        public protoVipRoomListResponse(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Initialised here, before the constructor body runs, so the byte[] constructor can add
        /// decoded rooms to it.
        /// </summary>
        public List<VipRoomInfo> vipRoomList = new List<VipRoomInfo>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The list size is cast to uint and written ahead of the rooms; getData reads it back
            // to know how many rooms follow.
            uint num1 = (uint)this.vipRoomList.Count;
            ba.write(num1);
            foreach (VipRoomInfo vipRoomInfo in this.vipRoomList)
            {
                ba.write(vipRoomInfo.roomId);
                ba.write(vipRoomInfo.beginTime);
                ba.write(vipRoomInfo.endTime);
                ba.write(vipRoomInfo.vip);
                ba.write(vipRoomInfo.level);
                ba.write(vipRoomInfo.minCoin);
                ba.write(vipRoomInfo.gunlist);
                ba.write(vipRoomInfo.roomName);
                ba.write(vipRoomInfo.url);
                ba.write(vipRoomInfo.stayTime);
                ba.write(vipRoomInfo.costCoin);
                ba.write(vipRoomInfo.costTicket);
                ba.write(vipRoomInfo.costMoney);
                ba.write(vipRoomInfo.costItems);
                ba.write(vipRoomInfo.reserve1);
            }
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            uint num1 = default(uint);

            getHeader(ba);
            ba.read(ref num1);
            // Each pass reads roomId through reserve1 in the same order packData writes them, then
            // adds the room to the list.
            for (uint num2 = 0; num2 < num1; ++num2)
            {
                VipRoomInfo pVar1 = new VipRoomInfo();
                ba.read(ref pVar1.roomId);
                ba.read(ref pVar1.beginTime);
                ba.read(ref pVar1.endTime);
                ba.read(ref pVar1.vip);
                ba.read(ref pVar1.level);
                ba.read(ref pVar1.minCoin);
                ba.read(ref pVar1.gunlist);
                ba.read(ref pVar1.roomName);
                ba.read(ref pVar1.url);
                ba.read(ref pVar1.stayTime);
                ba.read(ref pVar1.costCoin);
                ba.read(ref pVar1.costTicket);
                ba.read(ref pVar1.costMoney);
                ba.read(ref pVar1.costItems);
                ba.read(ref pVar1.reserve1);
                this.vipRoomList.Add(pVar1);
            }
        }
    }  
/// <summary>
/// Asks for the sign-up status of one room, sending only roomId after the header.
/// </summary>
public class protoVipRoomSignUpStatusRequest : MsgHead
    {
        public protoVipRoomSignUpStatusRequest() { protocol_id = (uint)MsgType.VIPROOM_SIGNUP_STATUS_REQUEST; }
        public uint roomId;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(roomId);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref roomId);
        }
    }
/// <summary>
/// Returns a signed result together with the roomId it concerns, written in that order.
/// </summary>
public class protoVipRoomSignUpStatusResponse : MsgHead
    {
        public protoVipRoomSignUpStatusResponse() { }
        public protoVipRoomSignUpStatusResponse(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Signed, unlike the uint result in protoVipDictResponse, so its written width and sign
        /// follow whichever write overload ByteArray picks for int.
        /// </summary>
        public int result;
        public uint roomId;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(roomId);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref roomId);
        }
    }
/// <summary>
/// Requests a wealth ranking for a uin, with type sent right after uin.
/// </summary>
public class protoWealthRankRequest : MsgHead
    {
        public protoWealthRankRequest() { protocol_id = (uint)MsgType.WEALTH_RANK_REQUEST; }
        public uint uin;
        /// <summary>
        /// Read back in the same position it is written, after uin; swapping the two would swap
        /// their values on decode.
        /// </summary>
        public uint type;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(this.uin);
            ba.write(this.type);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.type);
        }
    }
/// <summary>
/// Returns the ranking type followed by a counted list of WealthRankInfo entries, each with six
/// fields.
/// </summary>
public class protoWealthRankResponse : MsgHead
    {
        public protoWealthRankResponse() { }
        public protoWealthRankResponse(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// An int here while the request's type is a uint, so both sides must agree on each field's
        /// width.
        /// </summary>
        public int type;
        public List<WealthRankInfo> infoList = new List<WealthRankInfo>();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(type);
            // The count is written after type and before the entries, matching the order of the
            // reads in getData.
            uint num = (uint)infoList.Count;
            ba.write(num);
            foreach (WealthRankInfo obj_iter in infoList)
            {
                ba.write(obj_iter.uin);
                ba.write(obj_iter.nick);
                ba.write(obj_iter.pic);
                ba.write(obj_iter.wealth);
                ba.write(obj_iter.vip);
                ba.write(obj_iter.signature);
            }
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            uint num1 = default(uint);

            getHeader(ba);
            ba.read(ref type);
            ba.read(ref num1);
            // For a count of 3, this reads uin, nick, pic, wealth, vip and signature three times,
            // adding one entry per pass.
            for (uint num2 = 0; num2 < num1; ++num2)
            {
                WealthRankInfo pVar1 = new WealthRankInfo();
                ba.read(ref pVar1.uin);
                ba.read(ref pVar1.nick);
                ba.read(ref pVar1.pic);
                ba.read(ref pVar1.wealth);
                ba.read(ref pVar1.vip);
                ba.read(ref pVar1.signature);
                infoList.Add(pVar1);
            }
        }
    }
/// <summary>
/// Asks for the items worn by a uin, sending only that uint after the header.
/// </summary>
public class protoWearedItemsRequest : MsgHead
    {
        public protoWearedItemsRequest() { protocol_id = (uint)MsgType.WEARED_ITEMS_REQUEST; }
        public uint uin;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(this.uin);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref this.uin);
        }
    }
/// <summary>
/// Returns item identifiers as a counted list of plain uint values.
/// </summary>
public class protoWearedItemsResponse : MsgHead
    {
        public protoWearedItemsResponse() { }
        public protoWearedItemsResponse(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Empty by default, so packing a fresh response writes a count of zero and no items.
        /// </summary>
        public List<uint> itemList = new List<uint>();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write((uint)this.itemList.Count);
            foreach (uint num in this.itemList)
            {
                ba.write(num);
            }
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            // Set to zero before the read, so the loop bound starts from a known value.
            uint num1 = 0U;

            getHeader(ba);
            ba.read(ref num1);
            // Each pass reads one uint into a fresh local and appends it; a count of 4 yields four
            // identifiers added in stream order.
            for (uint num2 = 0U; num2 < num1; ++num2)
            {
                uint num3 = 0U;
                ba.read(ref num3);
                itemList.Add(num3);
            }
        }
    }
}
