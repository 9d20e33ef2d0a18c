/*
 * Serializes nine uint fields to and from a ByteArray. packData writes the header, the fields and
 * then the tail. getData reads the header and the same fields in the same order. The byte[]
 * constructor decodes a received buffer as soon as the object is built.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RechargeResponeEx : MsgHead {
		public RechargeResponeEx(byte[] data) : this() { getData(new ByteArray(data)); }

		public RechargeResponeEx():base(){
		}
		public uint uin;
		public uint total_recharge;
		public uint vip;
		public uint money;
		public uint coin;
		public uint ticket;
		public uint recharge_money;
		public uint recharge_rmb;
		public uint recharge_id;
	[MethodImpl(MethodImplOptions.NoInlining)]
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
		ba.write(recharge_id);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		// Reads must mirror the write order in packData, because values are taken by position and
		// carry no tags.
		getHeader(ba);
		ba.read(ref uin);
		ba.read(ref total_recharge);
		ba.read(ref vip);
		ba.read(ref money);
		ba.read(ref coin);
		ba.read(ref ticket);
		ba.read(ref recharge_money);
		ba.read(ref recharge_rmb);
		ba.read(ref recharge_id);
	}
	}
}
