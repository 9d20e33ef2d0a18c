/*
 * Defines request and response messages for reading mail, claiming mail, sharp-time gift and VIP
 * rewards, and recharging. Each one is a MsgHead subclass that serialises its public fields
 * through a ByteArray. packData writes the header, then the fields in a fixed order, then the
 * tail. getData reads the header and then the same fields in the same order, so the two methods
 * must be edited together and must match what the peer sends. Some requests stamp protocol_id in
 * their constructor, and some responses offer a byte[] constructor that parses at once.
 */
namespace FishStructs
{
    public class ReadNewMailRespone : MsgHead
    {
        public ReadNewMailRespone() { }
        /// <summary>
        /// Wraps the raw bytes and fills every field straight away, so the object is ready to read
        /// once the constructor returns; the buffer must hold a header followed by the fields in
        /// the order getData reads them.
        /// </summary>
        public ReadNewMailRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint mail_id;
        public string content;
        public uint coin;
        public uint ticket;
        public uint money;
        public string items;

        /// <summary>
        /// The order of writes here is the wire layout: mail_id, content, coin, ticket, money,
        /// items. Inserting, removing or reordering one shifts every later value, so getData and
        /// the peer must change in step.
        /// </summary>
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(mail_id);
            // content is a string, so the string overload of write is bound here; how its length
            // is encoded is left to ByteArray.
            ba.write(content);
            ba.write(coin);
            ba.write(ticket);
            ba.write(money);
            ba.write(items);
            packTail(ba);
        }

        /// <summary>
        /// getData has no step matching packTail; it stops after reading items.
        /// </summary>
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref mail_id);
            ba.read(ref content);
            ba.read(ref coin);
            ba.read(ref ticket);
            ba.read(ref money);
            ba.read(ref items);
        }
    }
    public class ReceiveMailRewardRequest : MsgHead
    {
        /// <summary>
        /// The constructor sets protocol_id from MsgType so the header written by packHeader names
        /// this request; uin and mail_id must be set before packData is called.
        /// </summary>
        public ReceiveMailRewardRequest() { protocol_id = (uint)MsgType.RECEIVE_MAIL_REWARD_REQUEST; }
        public uint uin;
        public uint mail_id;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(mail_id);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref mail_id);
        }
    }
    public class ReceiveMailRewardRespone : MsgHead
    {
        public ReceiveMailRewardRespone() { }
        public ReceiveMailRewardRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// result is declared int, so the int overloads of write and read are bound for it;
        /// declaring it uint would bind the uint overloads instead, and either must agree with the
        /// peer's encoding.
        /// </summary>
        public int result;
        public uint coin;
        public uint ticket;
        public uint money;
        public string items;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(coin);
            ba.write(ticket);
            ba.write(money);
            ba.write(items);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref coin);
            ba.read(ref ticket);
            ba.read(ref money);
            ba.read(ref items);
        }
    }
    public class ReceiveSharpTimeGiftRequest : MsgHead
    {
        /// <summary>
        /// Only uin follows the header, so the body of this request is a single value.
        /// </summary>
        public ReceiveSharpTimeGiftRequest() { protocol_id = (uint)MsgType.RECEIVE_SHARPTIME_GIFT_REQUEST; }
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
    public class ReceiveSharpTimeGiftRespone : MsgHead
    {
        public ReceiveSharpTimeGiftRespone() { }
        public ReceiveSharpTimeGiftRespone(byte[] data) { getData(new ByteArray(data)); }

        public int result;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
        }
    }
    /// <summary>
    /// No constructor here sets protocol_id, so it keeps whatever value MsgHead gives it unless the
    /// caller assigns it before packData.
    /// </summary>
    public class ReceiveVipRewardRequest : MsgHead
    {
        public uint uin;
        public uint vip_level;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(vip_level);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref vip_level);
        }
    }
    /// <summary>
    /// With no byte[] constructor, a caller parses this response by creating an instance and
    /// calling getData on a ByteArray it builds itself.
    /// </summary>
    public class ReceiveVipRewardRespone : MsgHead
    {
        /// <summary>
        /// result is uint here, while the mail and sharp-time responses declare theirs as int.
        /// </summary>
        public uint result;
        public uint reward_id;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(reward_id);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref reward_id);
        }
    }
    public class RechargeCheckExRequest : MsgHead
    {
        public RechargeCheckExRequest() { protocol_id = (uint)MsgType.RECHARGE_CHECKEX_REQUEST; }
        public uint uin;
        public uint recharge_id;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(recharge_id);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref recharge_id);
        }
    }
    /// <summary>
    /// The body layout, uin then recharge_id, is the same as RechargeCheckExRequest, so the two
    /// differ on the wire only in their headers.
    /// </summary>
    public class RechargeCheckExRespone : MsgHead
    {
        public RechargeCheckExRespone() { }
        public RechargeCheckExRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public uint recharge_id;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(recharge_id);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref recharge_id);
        }
    }
    /// <summary>
    /// Carries uin then money, the same body layout as RechargeCheckRespone.
    /// </summary>
    public class RechargeCheckRequest : MsgHead
    {
        public uint uin;
        public uint money;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(money);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref money);
        }
    }
    public class RechargeCheckRespone : MsgHead
    {
        public uint uin;
        public uint money;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(money);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref money);
        }
    }
    /// <summary>
    /// The body is just uin, written between header and tail.
    /// </summary>
    public class RechargeNotifyRequest : MsgHead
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
    public class RechargeRequest : MsgHead
    {
        public uint uin;
        public uint recharge_id;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(recharge_id);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref recharge_id);
        }
    }
    public class RechargeRespone : MsgHead
    {
        public RechargeRespone() { }
        public RechargeRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public uint total_recharge;
        public uint vip;
        public uint money;
        public uint coin;
        public uint ticket;
        public uint recharge_money;
        public uint recharge_rmb;

        /// <summary>
        /// Eight uint fields go out in the order uin, total_recharge, vip, money, coin, ticket,
        /// recharge_money, recharge_rmb. Because all share one type, swapping two writes still
        /// compiles but hands the reader values under the wrong names; for example, swapping money
        /// and coin would put the coin amount into money.
        /// </summary>
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(total_recharge);
            ba.write(vip);
            ba.write(money);
            ba.write(coin);
            ba.write(ticket);
            ba.write(recharge_money);
            ba.write(recharge_rmb);
            packTail(ba);
        }

        /// <summary>
        /// Must read the same eight fields in the same order as packData.
        /// </summary>
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref total_recharge);
            ba.read(ref vip);
            ba.read(ref money);
            ba.read(ref coin);
            ba.read(ref ticket);
            ba.read(ref recharge_money);
            ba.read(ref recharge_rmb);
        }
    }
}
