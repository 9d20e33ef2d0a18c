/*
 * Defines user-data network messages: limit lists, month-card status and rewards, nicknames,
 * present counters, skill timing, tick notices and online totals. Each class derives from MsgHead;
 * packData writes the header, then its fields in a fixed order, then a tail, and getData reads the
 * header and the same fields in the same order but reads no tail. The four request classes set
 * protocol_id in their constructor, and five response or notify classes have a byte[] constructor
 * that decodes on construction. Lists go on the wire as a uint count followed by each element's
 * fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace FishStructs
{
    /// <summary>
    /// Unlike the request classes here, no constructor assigns protocol_id, and there is no byte[]
    /// constructor, so decoding goes through an explicit getData call.
    /// </summary>
    public class protoUserLimitRespone : MsgHead
    {
        public uint result;
        /// <summary>
        /// Starts empty, so packData writes a count of 0 when nothing was added.
        /// </summary>
        public List<USER_LIMIT_DATA> limit_list = new List<USER_LIMIT_DATA>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            // The count comes first so the reader knows how many four-field records follow; two
            // entries write 2, then limitId, status, reserve1, reserve2 for the first entry and
            // the same four fields for the second.
            uint num = (uint)limit_list.Count;
            ba.write(num);
            // Fields are written in the order getData reads them; swapping any two on one side
            // shifts every later value on decode.
            foreach (USER_LIMIT_DATA current in limit_list)
            {
                ba.write(current.limitId);
                ba.write(current.status);
                ba.write(current.reserve1);
                ba.write(current.reserve2);
            }
            // packTail follows the whole payload; getData has no matching tail read.
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            uint count = 0u;
            ba.read(ref count);
            // The loop bound comes straight from the decoded count, so a count of 0 adds nothing.
            for (uint i = 0u; i < count; i++)
            {
                // A fresh instance per iteration keeps each entry separate; the ref reads fill its
                // fields directly.
                USER_LIMIT_DATA item = new USER_LIMIT_DATA();
                ba.read(ref item.limitId);
                ba.read(ref item.status);
                ba.read(ref item.reserve1);
                ba.read(ref item.reserve2);
                // Entries are appended, so calling getData twice on the same object leaves both
                // sets of entries in limit_list.
                limit_list.Add(item);
            }
        }
    }
    public class protoUserMonthCardRequest : MsgHead
    {
        /// <summary>
        /// Stamps the message type at construction, so the caller does not set protocol_id before
        /// packing.
        /// </summary>
        public protoUserMonthCardRequest() { protocol_id = (uint)MsgType.USER_MONTH_CARD_REQUEST; }
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
    public class protoUserMonthCardResponse : MsgHead
    {
        public protoUserMonthCardResponse() { }
        /// <summary>
        /// Wraps the raw bytes in a ByteArray and runs getData, so the fields are already filled
        /// when the constructor returns.
        /// </summary>
        public protoUserMonthCardResponse(byte[] data) { getData(new ByteArray(data)); }

        public int leftDay;
        public int isReceive;
        public List<MonthCardRewardInfo> infoList = new List<MonthCardRewardInfo>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(leftDay);
            ba.write(isReceive);
            // Same count-then-elements layout as the limit list, but each reward entry carries two
            // fields: type, then num.
            uint num = (uint)infoList.Count;
            ba.write(num);
            foreach (MonthCardRewardInfo current in infoList)
            {
                ba.write(current.type);
                ba.write(current.num);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref leftDay);
            ba.read(ref isReceive);
            uint count = 0u;
            ba.read(ref count);
            // Each decoded reward is appended to infoList as it is read; the list is not cleared
            // first, so a second getData call adds to the earlier entries.
            for (uint i = 0u; i < count; i++)
            {
                MonthCardRewardInfo item = new MonthCardRewardInfo();
                ba.read(ref item.type);
                ba.read(ref item.num);
                infoList.Add(item);
            }
        }
    }
    public class protoUserNewMailNotify : MsgHead
    {
        /// <summary>
        /// Encoded as a count followed by each value; the list [5, 9] goes out as 2, 5, 9.
        /// </summary>
        public List<uint> vecUin = new List<uint>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            uint num = (uint)vecUin.Count;
            ba.write(num);
            foreach (uint current in vecUin)
            {
                ba.write(current);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0u;
            ba.read(ref count);
            for (uint i = 0u; i < count; i++)
            {
                // value is reset for every element, and each value is added to vecUin right after
                // it is read.
                uint value = 0u;
                ba.read(ref value);
                vecUin.Add(value);
            }
        }
    }
    public class protoUserNickRequest : MsgHead
    {
        public protoUserNickRequest() { protocol_id = (uint)MsgType.USER_NICK_REQUEST; }
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
    public class protoUserNickResponse : MsgHead
    {
        public protoUserNickResponse() { }
        /// <summary>
        /// Decodes on construction, following the same pattern as the month-card response.
        /// </summary>
        public protoUserNickResponse(byte[] data) { getData(new ByteArray(data)); }

        public int result;
        public string nick;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            // The string sits after result, so getData must read result before nick to stay
            // aligned.
            ba.write(nick);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref nick);
        }
    }
    public class protoUserPresentInfoRequest : MsgHead
    {
        public protoUserPresentInfoRequest() { protocol_id = (uint)MsgType.USER_PRESENT_INFO_REQUEST; }
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
    public class protoUserPresentInfoResponse : MsgHead
    {
        public protoUserPresentInfoResponse() { }
        public protoUserPresentInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Eight uint counters, packed and read in declaration order; a new counter has to go in at
        /// the same position in both methods.
        /// </summary>
        public uint leftTotalTimes;
        public uint leftTodayTimes;
        public uint presentDailyMaxTimes;
        public uint presentSingleMaxPoint;
        public uint curLevelMaxPoint;
        public uint costPoint;
        public uint leftPresentPriceToday;
        public uint leftPointToday;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(leftTotalTimes);
            ba.write(leftTodayTimes);
            ba.write(presentDailyMaxTimes);
            ba.write(presentSingleMaxPoint);
            ba.write(curLevelMaxPoint);
            ba.write(costPoint);
            ba.write(leftPresentPriceToday);
            ba.write(leftPointToday);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref leftTotalTimes);
            ba.read(ref leftTodayTimes);
            ba.read(ref presentDailyMaxTimes);
            ba.read(ref presentSingleMaxPoint);
            ba.read(ref curLevelMaxPoint);
            ba.read(ref costPoint);
            ba.read(ref leftPresentPriceToday);
            ba.read(ref leftPointToday);
        }
    }
    public class protoUserSkillDurationNotify : MsgHead
    {
        public protoUserSkillDurationNotify() { }
        public protoUserSkillDurationNotify(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public uint item_typeid;
        public uint cd;
        public uint duration;
        /// <summary>
        /// Four uints in a fixed order: uin, item_typeid, cd, duration; getData reads them back in
        /// that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(item_typeid);
            ba.write(cd);
            ba.write(duration);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref item_typeid);
            ba.read(ref cd);
            ba.read(ref duration);
        }
    }
    public class protoUserTickNotify : MsgHead
    {
        public uint gamesvrId;
        public uint uin;
        /// <summary>
        /// tickType is an int while the two ids are uint; the declared type picks which ByteArray
        /// write and read overload handles it, so both sides need the same type.
        /// </summary>
        public int tickType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(gamesvrId);
            ba.write(uin);
            ba.write(tickType);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref gamesvrId);
            ba.read(ref uin);
            ba.read(ref tickType);
        }
    }
    public class protoUserTotalOnlineNotify : MsgHead
    {
        public protoUserTotalOnlineNotify() { }
        public protoUserTotalOnlineNotify(byte[] data) { getData(new ByteArray(data)); }

        public int status;
        /// <summary>
        /// A single byte placed between an int and a string; its byte type selects the ByteArray
        /// overload used for it in both methods.
        /// </summary>
        public byte take_of;
        public string reserve1;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(status);
            ba.write(take_of);
            ba.write(reserve1);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref status);
            ba.read(ref take_of);
            // reserve1 is the last payload field; no tail is read after it, in line with the other
            // getData methods.
            ba.read(ref reserve1);
        }
    }
    public class protoUserTotalOnlineRequest : MsgHead
    {
        /// <summary>
        /// Sets protocol_id up front like the other requests and carries only the uin.
        /// </summary>
        public protoUserTotalOnlineRequest() { protocol_id = (uint)MsgType.USER_TOTAL_ONLINE_REQUEST; }
        public uint uin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
