/*
 * Requests one page of clan members sorted by a chosen field and decodes the reply. The request
 * names the clan, a name, the page and the orderField and orderType sort settings. The response
 * returns the result, elderId, page, totalpage, orderField and server time, then a count-prefixed
 * list of MemberInfo records. In each class packData and getData keep one field order, and the
 * member loop writes and reads eight MemberInfo fields in a fixed sequence.
 */
using System;
using System.Collections.Generic;
/// <summary>朱雀院排序</summary>
namespace FishStructs
{
    /// <summary>拉取帮会成员列表请求</summary>
    public class protoClanOrderMemberRequest : MsgHead
    {
        public UInt32 uin;
        public UInt32 clanId;
        public String name;
        public UInt32 page;
        public UInt32 orderField;
        public UInt32 orderType;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            ba.write(name);          
            ba.write(page);
            ba.write(orderField);
            ba.write(orderType);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
            ba.read(ref name);
            ba.read(ref page);
            ba.read(ref orderField);
            ba.read(ref orderType);
        }
    }

    /// <summary>拉取帮会成员列表</summary>
    public class protoClanOrderMemberResponse : MsgHead
    {
        public Int32 result;           //返回执行结果：0执行成功;-1失败
        public UInt32 elderId;            //ElderId前辈ID，大于0
        public UInt32 page;                    //当前页码
        public UInt32 totalpage;       //totalpage总页数
        public UInt32 orderField;      //排序字段
        public UInt64 svrTime;         //unixtime秒
        public List<MemberInfo> infoList;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(elderId);
            ba.write(page);
            ba.write(totalpage);
            ba.write(orderField);
            ba.write(svrTime);
            // infoList must be set before packing, since its Count is written first as a UInt32
            // prefix; with three members this writes 3 and then three blocks of eight fields.
            ba.write((UInt32)infoList.Count);

            // The per-member order, uin through time, must match the reads in getData's loop.
            foreach (MemberInfo item in infoList)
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

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref elderId);
            ba.read(ref page);
            ba.read(ref totalpage);
            ba.read(ref orderField);
            ba.read(ref svrTime);
            UInt32 arrCount = 0;
            // arrCount comes from the wire and decides how many MemberInfo blocks follow; a count
            // of 0 leaves infoList empty but non-null.
            ba.read(ref arrCount);

            // An existing infoList is kept, so decoding into a reused object appends the new
            // members after any left from before.
            if (infoList == null)
                infoList = new List<MemberInfo>();

            MemberInfo member;
            // The index is UInt32 to match arrCount, which is read as a UInt32.
            for (UInt32 i = 0; i < arrCount; i++)
            {
                member = new MemberInfo();
                ba.read(ref member.uin);
                ba.read(ref member.img);
                ba.read(ref member.name);
                ba.read(ref member.status);
                ba.read(ref member.activehistory);
                ba.read(ref member.activetoday);
                ba.read(ref member.vip);
                ba.read(ref member.time);
                infoList.Add(member);
            }
        }
    }
}
