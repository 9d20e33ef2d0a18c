/*
 * Holds a login reply made of account fields followed by four variable-length lists, and converts
 * it to and from a ByteArray. packData writes the message header, the scalar fields in declaration
 * order, then for each list a UInt32 count and that many entries, and finally the tail. getData
 * reads the header and then the same fields and lists in the same order, so the two methods define
 * one wire layout and must be changed together. The byte[] constructor decodes a received message
 * directly into a new instance.
 */
using System;
using System.Collections.Generic;
namespace FishStructs
{
    /// <summary>
    /// 登录返回消息
    /// </summary>
    public class LoginRespone : MsgHead
    {
        /// <summary>
        /// Used when building a reply to send: set the fields, fill the lists, then call packData.
        /// </summary>
        public LoginRespone() { }
        /// <summary>
        /// Wraps the raw bytes in a ByteArray and decodes them immediately, so the bytes must begin
        /// with the header that getHeader expects.
        /// </summary>
        public LoginRespone(byte[] data) { getData(new ByteArray(data)); }


        //玩家的唯一标识符
        public string device_id;
        //账号名称
        public string account;
        public UInt32 uin;
        //账号来源
        public UInt32 source;
        //昵称
        public string nick;
        //vip等级
        public UInt32 vip;
        //邮箱
        public string mail;
        //手机
        public string mobile;
        //拥有元宝
        public UInt32 money;
        //拥有积分
        public UInt32 coin;
        //拥有抢购券
        public UInt32 ticket;
        //背包容量上限
        public UInt32 pkgsize;
        //签到状态
        public UInt32 signin;
        //银行积分
        public UInt32 bank_coin;
        //总计充值
        public UInt32 total_recharge;
        //新手标识
        public UInt32 newbie_flag;
        //小喇叭总数
        public UInt32 trumpet;
        /// <summary>
        /// The four lists start empty, so a reply with no entries still serializes a zero count for
        /// each list.
        /// </summary>
        public List<AreaInfo> area_list = new List<AreaInfo>();
        public List<FriendInfo> friend_list = new List<FriendInfo>();
        public List<PkgInfo> pkg_list = new List<PkgInfo>();
        public List<RechargeInfo> recharge_list = new List<RechargeInfo>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // Field order here is the wire format: getData reads in the same sequence, so adding,
            // removing or reordering a write without the matching read shifts every later value.
            packHeader(ba);
            ba.write(device_id);
            ba.write(account);
            ba.write(uin);
            ba.write(source);
            ba.write(nick);
            ba.write(vip);
            ba.write(mail);
            ba.write(mobile);
            ba.write(money);
            ba.write(coin);
            ba.write(ticket);
            ba.write(pkgsize);
            ba.write(signin);
            ba.write(bank_coin);
            ba.write(total_recharge);
            ba.write(newbie_flag);
            ba.write(trumpet);

            // Each list is prefixed by its element count so the reader knows how many entries
            // follow; for example, two areas write 2 and then two groups of six values.
            UInt32 areaCount = (UInt32)area_list.Count;
            ba.write(areaCount);
            foreach (AreaInfo areaInfo in area_list)
            {
                ba.write(areaInfo.game_id);
                ba.write(areaInfo.game_name);
                ba.write(areaInfo.area_id);
                ba.write(areaInfo.area_name);
                ba.write(areaInfo.area_flags);
                ba.write(areaInfo.area_note);
            }

            UInt32 friendCount = (UInt32)friend_list.Count;
            ba.write(friendCount);
            foreach (FriendInfo friendInfo in friend_list)
            {
                ba.write(friendInfo.f_type);
                ba.write(friendInfo.f_uin);
                ba.write(friendInfo.f_name);
                ba.write(friendInfo.today_gift);
                ba.write(friendInfo.f_icon);
            }

            // Each package entry carries exactly three values, and the reading loop in getData
            // must take item_id, item_typeid and num in this order.
            UInt32 pkgCount = (UInt32)pkg_list.Count;
            ba.write(pkgCount);
            foreach (PkgInfo pkgInfo in pkg_list)
            {
                ba.write(pkgInfo.item_id);
                ba.write(pkgInfo.item_typeid);
                ba.write(pkgInfo.num);
            }

            UInt32 rechargeCount = (UInt32)recharge_list.Count;
            ba.write(rechargeCount);
            foreach (RechargeInfo rechargeInfo in recharge_list)
            {
                ba.write(rechargeInfo.recharge_id);
                ba.write(rechargeInfo.buy_num);
                ba.write(rechargeInfo.limit_num);
                ba.write(rechargeInfo.buy_flag);
            }

            packTail(ba);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref device_id);
            ba.read(ref account);
            ba.read(ref uin);
            ba.read(ref source);
            ba.read(ref nick);
            ba.read(ref vip);
            ba.read(ref mail);
            ba.read(ref mobile);
            ba.read(ref money);
            ba.read(ref coin);
            ba.read(ref ticket);
            ba.read(ref pkgsize);
            ba.read(ref signin);
            ba.read(ref bank_coin);
            ba.read(ref total_recharge);
            ba.read(ref newbie_flag);
            ba.read(ref trumpet);

            // getData appends to the lists instead of replacing them, so it expects a fresh
            // instance like the one the byte[] constructor provides; a second call on the same
            // object keeps the entries from both reads.
            UInt32 areaCount = 0U;
            ba.read(ref areaCount);
            // A count of zero skips the loop and leaves the list empty; the loop counter is UInt32
            // to match the type of the written count.
            for (UInt32 i = 0U; i < areaCount; i++)
            {
                // Each iteration fills its own AreaInfo with the six values in packData's order
                // before adding it to the list.
                AreaInfo areaInfo = new AreaInfo();
                ba.read(ref areaInfo.game_id);
                ba.read(ref areaInfo.game_name);
                ba.read(ref areaInfo.area_id);
                ba.read(ref areaInfo.area_name);
                ba.read(ref areaInfo.area_flags);
                ba.read(ref areaInfo.area_note);
                area_list.Add(areaInfo);
            }

            UInt32 friendCount = 0U;
            ba.read(ref friendCount);
            for (UInt32 i = 0U; i < friendCount; i++)
            {
                FriendInfo friendInfo = new FriendInfo();
                ba.read(ref friendInfo.f_type);
                ba.read(ref friendInfo.f_uin);
                ba.read(ref friendInfo.f_name);
                ba.read(ref friendInfo.today_gift);
                ba.read(ref friendInfo.f_icon);
                friend_list.Add(friendInfo);
            }

            UInt32 pkgCount = 0U;
            ba.read(ref pkgCount);
            for (UInt32 i = 0U; i < pkgCount; i++)
            {
                PkgInfo pkgInfo = new PkgInfo();
                ba.read(ref pkgInfo.item_id);
                ba.read(ref pkgInfo.item_typeid);
                ba.read(ref pkgInfo.num);
                pkg_list.Add(pkgInfo);
            }

            // Recharge entries are the last block read, four values each, matching packData's
            // final loop.
            UInt32 rechargeCount = 0U;
            ba.read(ref rechargeCount);
            for (UInt32 i = 0U; i < rechargeCount; i++)
            {
                RechargeInfo rechargeInfo = new RechargeInfo();
                ba.read(ref rechargeInfo.recharge_id);
                ba.read(ref rechargeInfo.buy_num);
                ba.read(ref rechargeInfo.limit_num);
                ba.read(ref rechargeInfo.buy_flag);
                recharge_list.Add(rechargeInfo);
            }
        }
    }
}
