/*
 * Result request of thirteen fields, all strings except amount, a uint in third place. packData
 * writes them after the header and getData reads them in identical order.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class BaiduGameResultRequest : MsgHead
	{
		public string appid;

		public string orderid;

		public uint amount;

		public string unit;

		public string jfd;

		public string status;

		public string paychanne;

		public string phone;

		public string channel;

		public string from;

		public string sign;

		public string extchannel;

		public string cpdefinepart;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(appid);
			ba.write(orderid);
			// amount is the only numeric field, so it goes through the uint overload between the
			// orderid and unit strings.
			ba.write(amount);
			ba.write(unit);
			ba.write(jfd);
			ba.write(status);
			ba.write(paychanne);
			ba.write(phone);
			ba.write(channel);
			ba.write(from);
			ba.write(sign);
			ba.write(extchannel);
			ba.write(cpdefinepart);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref appid);
			ba.read(ref orderid);
			ba.read(ref amount);
			ba.read(ref unit);
			ba.read(ref jfd);
			ba.read(ref status);
			ba.read(ref paychanne);
			ba.read(ref phone);
			ba.read(ref channel);
			ba.read(ref from);
			ba.read(ref sign);
			ba.read(ref extchannel);
			ba.read(ref cpdefinepart);
		}
	}
}
