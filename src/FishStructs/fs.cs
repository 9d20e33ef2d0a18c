/*
 * Defines message classes that each turn a fixed set of fields into a byte stream through a
 * ByteArray and read them back. Every class overrides packData and getData. packData writes the
 * shared header, then the class's own fields in declaration order, then the tail. getData reads
 * the header and then the same fields in the same order. Lists go on the wire as a UInt32 count
 * followed by that many elements, and getData rebuilds them by looping over the count it read.
 * Both sides walk the fields by position, so changing the order in one method without the other
 * shifts every later value.
 */
using System;
using System.Collections.Generic;

namespace FishStructs
{
    /// <summary>
    /// Unlike the authorize and buy-item messages further down, this class sets no protocol_id in a
    /// constructor.
    /// </summary>
    public class protoAllowJoinClanRequest : MsgHead
    {
        public UInt32 clanId;
        public UInt32 accept;
        /// <summary>
        /// Created with the object, so packData can take its Count and getData can append to it
        /// without first checking for null.
        /// </summary>
        public List<UInt32> infoList = new List<UInt32>();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // nSize only records the count as it is written; packData never reads it afterwards.
            UInt32 nSize = default(UInt32);
            packHeader(ba);
            ba.write(clanId);
            ba.write(accept);
            // The count goes out before the elements so the reader knows how many UInt32 values
            // follow. With infoList holding 5 and 9, the body after the header is clanId, accept,
            // 2, 5, 9.
            ba.write(nSize = (UInt32)infoList.Count);
            // foreach over a List yields items by index, so the wire order matches the list order.
            foreach (var item in infoList)
            {
                ba.write(item);
            }
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            UInt32 nSize = default(UInt32), i = default(UInt32), tmp_infoList = default(UInt32);
            
            getHeader(ba);
            ba.read(ref clanId);
            ba.read(ref accept);
            // nSize comes from the stream, so the loop runs as many times as the sender states. A
            // count of zero reads nothing further and leaves infoList as it was.
            ba.read(ref nSize);
            for (i = 0; i < nSize; ++i)
            {
                // Cleared before each read so every element starts from zero rather than from the
                // previous iteration's value.
                tmp_infoList = 0;
                ba.read(ref tmp_infoList);
                // Decoded entries are appended to the existing list, so calling getData on an
                // object that already holds entries keeps the old ones ahead of the new ones.
                infoList.Add(tmp_infoList);
            }
        }
    }
    /// <summary>
    /// Same layout as the request, except that a signed result takes the place of clanId; the list
    /// is encoded and decoded the same way.
    /// </summary>
    public class protoAllowJoinClanResponse : MsgHead
    {
        public Int32 result;
        public UInt32 accept;
        public List<UInt32> infoList = new List<UInt32>();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            UInt32 nSize = default(UInt32);
            packHeader(ba);
            ba.write(result);
            ba.write(accept);
            // An empty list writes only a count of 0, and no elements follow it.
            ba.write(nSize = (UInt32)infoList.Count);
            foreach (var item in infoList)
            {
                ba.write(item);
            }
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            UInt32 nSize = default(UInt32), i = default(UInt32), tmp_infoList = default(UInt32);
            
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref accept);
            ba.read(ref nSize);
            for (i = 0; i < nSize; ++i)
            {
                tmp_infoList = 0;
                ba.read(ref tmp_infoList);
                // As in the request, entries are appended, so reusing an instance for a second
                // getData accumulates entries from both reads.
                infoList.Add(tmp_infoList);
            }
        }
    }
    /// <summary>
    /// A fixed-shape body of uin, clanId and page with no list, so packData and getData need no
    /// count.
    /// </summary>
    public class protoAskJoinClanListRequest : MsgHead
    {
        public UInt32 uin;
        public UInt32 clanId;
        public UInt32 page;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            ba.write(page);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
            ba.read(ref page);
        }
    }
    /// <summary>
    /// page and totalpage are carried as plain values; nothing here checks that page stays within
    /// totalpage.
    /// </summary>
    public class protoAskJoinClanListResponse : MsgHead
    {
        public Int32 result;
        public UInt32 page;
        public UInt32 totalpage;
        public List<MemberInfo> infoList = new List<MemberInfo>();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            UInt32 nSize = default(UInt32);
            packHeader(ba);
            ba.write(result);
            ba.write(page);
            ba.write(totalpage);
            // Each MemberInfo is flattened into eight fields in a fixed order, with no length per
            // entry. The reader and writer must therefore agree on both the order and the type of
            // every field.
            ba.write(nSize = (UInt32)infoList.Count);
            foreach (var item in infoList)
            {
                ba.write(item.uin);
                ba.write(item.img);
                ba.write(item.name);
                ba.write(item.status);
                ba.write(item.activehistory);
                ba.write(item.activetoday);
                ba.write(item.vip);
                ba.write(item.time);
            }
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            UInt32 nSize = default(UInt32), i = default(UInt32);
            MemberInfo tmp_infoList;
            
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref page);
            ba.read(ref totalpage);
            ba.read(ref nSize);
            for (i = 0; i < nSize; ++i)
            {
                // A new MemberInfo is created on each iteration, so every list entry is a separate
                // object. Reading into its members by ref requires them to be fields, because
                // properties cannot be passed by ref.
                tmp_infoList = new MemberInfo();
                ba.read(ref tmp_infoList.uin);
                ba.read(ref tmp_infoList.img);
                ba.read(ref tmp_infoList.name);
                ba.read(ref tmp_infoList.status);
                ba.read(ref tmp_infoList.activehistory);
                ba.read(ref tmp_infoList.activetoday);
                ba.read(ref tmp_infoList.vip);
                ba.read(ref tmp_infoList.time);
                infoList.Add(tmp_infoList);
            }
        }
    }
    public class protoAuthorizeReqV2 : MsgHead
    {
        /// <summary>
        /// Presets protocol_id to PROTO_CLIREQ_AUTHORIZE_V2, so a newly constructed instance can be
        /// packed without assigning it.
        /// </summary>
        public protoAuthorizeReqV2() { protocol_id = (uint)MsgType.PROTO_CLIREQ_AUTHORIZE_V2; }
        public string account;
        public string passwd;
        public string device_id;
        public string channel;
        public UInt32 new_flag;
        public UInt32 account_type;
        public UInt32 source;
        public UInt32 version;
        public UInt32 clientip;
        public byte simulator;
        public byte language;
        public UInt32 logintime;
        public UInt32 reserve1;
        public string reserve2;
        public string sign;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // Strings and integers are interleaved in declaration order, and getData must read
            // them in exactly this sequence, ending with reserve1, reserve2 and sign.
            ba.write(account);
            ba.write(passwd);
            ba.write(device_id);
            ba.write(channel);
            ba.write(new_flag);
            ba.write(account_type);
            ba.write(source);
            ba.write(version);
            ba.write(clientip);
            // simulator and language are declared as byte while their neighbours are UInt32, so
            // the write overload chosen for them differs from that of the fields around them.
            ba.write(simulator);
            ba.write(language);
            ba.write(logintime);
            ba.write(reserve1);
            ba.write(reserve2);
            ba.write(sign);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref account);
            ba.read(ref passwd);
            ba.read(ref device_id);
            ba.read(ref channel);
            ba.read(ref new_flag);
            ba.read(ref account_type);
            ba.read(ref source);
            ba.read(ref version);
            ba.read(ref clientip);
            ba.read(ref simulator);
            ba.read(ref language);
            ba.read(ref logintime);
            ba.read(ref reserve1);
            ba.read(ref reserve2);
            ba.read(ref sign);
        }
    }
    public class protoAuthorizeResp : MsgHead
    {
        public protoAuthorizeResp() { }
        /// <summary>
        /// Decodes the buffer at once, so every field is filled before the constructor returns. The
        /// bytes must begin with whatever getHeader expects to read.
        /// </summary>
        public protoAuthorizeResp(byte[] data) { getData(new ByteArray(data)); }

        public Int32 errcode;
        public UInt32 uin;
        public string nick;
        public string note;
        public Int32 newuser;
        public string channel;
        public UInt32 source;
        public UInt32 version;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(errcode);
            ba.write(uin);
            ba.write(nick);
            ba.write(note);
            ba.write(newuser);
            ba.write(channel);
            ba.write(source);
            ba.write(version);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            // errcode is read first after the header, mirroring packData, where it is the first
            // field written.
            getHeader(ba);
            ba.read(ref errcode);
            ba.read(ref uin);
            ba.read(ref nick);
            ba.read(ref note);
            ba.read(ref newuser);
            ba.read(ref channel);
            ba.read(ref source);
            ba.read(ref version);
        }
    }
    /// <summary>
    /// Carries a priority, an index and an sql string, written in that order with the string last.
    /// </summary>
    public class protoBgUserDataRequest : MsgHead
    {
        public Int32 priority;
        public UInt32 index;
        public string sql;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(priority);
            ba.write(index);
            ba.write(sql);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref priority);
            ba.read(ref index);
            ba.read(ref sql);
        }
    }
    /// <summary>
    /// Carries only result and index after the header.
    /// </summary>
    public class protoBgUserDataRespone : MsgHead
    {
        public Int32 result;
        public UInt32 index;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(index);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref index);
        }
    }
    public class protoBuyItemRequest : MsgHead
    {
        /// <summary>
        /// Presets protocol_id to HALL_BUY_ITEM_REQUEST, as protoAuthorizeReqV2 does with its own
        /// id, so new instances are ready to pack.
        /// </summary>
        public protoBuyItemRequest() { protocol_id = (uint)MsgType.HALL_BUY_ITEM_REQUEST; }
        public UInt32 uin;
        public UInt32 item_typeid;
        public UInt32 num;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(item_typeid);
            ba.write(num);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // Reads uin, item_typeid and num in the same order that packData writes them.
            ba.read(ref uin);
            ba.read(ref item_typeid);
            ba.read(ref num);
        }
    }
}
