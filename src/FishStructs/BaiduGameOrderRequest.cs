/*
 * Order request whose body is uin, amount, channel, deviceid and source, mixing uint and string
 * fields.
 */
using System.Runtime.CompilerServices;
namespace FishStructs
{
	public class BaiduGameOrderRequest : MsgHead
	{
		public uint uin;

		public uint amount;

		public string channel;

		public string deviceid;

		/// <summary>
		/// source comes last, after both strings, so a reader must consume the strings before this
		/// uint.
		/// </summary>
		public uint source;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(amount);
			ba.write(channel);
			ba.write(deviceid);
			ba.write(source);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref amount);
			ba.read(ref channel);
			ba.read(ref deviceid);
			ba.read(ref source);
		}
	}
}
