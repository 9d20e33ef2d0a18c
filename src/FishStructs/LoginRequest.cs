/*
 * Serializes login details (device_id, account, passwd, three uint values and channel) between the
 * header and tail, and getData parses them back in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class LoginRequest : MsgHead
	{
		public string device_id;
		public string account;
		public string passwd;
		public uint new_flag;
		public uint source;
		public uint chg_account_flag;
		public uint version;
		public string channel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(device_id);
			ba.write(account);
			ba.write(passwd);
			// Strings and uints are mixed, so getData must read in exactly this sequence for each
			// value to land in its own field.
			ba.write(new_flag);
			ba.write(source);
			ba.write(chg_account_flag);
			ba.write(version);
			ba.write(channel);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref device_id);
			ba.read(ref account);
			ba.read(ref passwd);
			ba.read(ref new_flag);
			ba.read(ref source);
			ba.read(ref chg_account_flag);
			ba.read(ref version);
			ba.read(ref channel);
		}
	}
}
