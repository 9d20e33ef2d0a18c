using System.Runtime.CompilerServices;

namespace FishStructs
{
	/// <summary>
	/// The body is flag then data; the string follows the fixed-size uint.
	/// </summary>
	public class GetPlayerPicRespone : MsgHead
	{
		public GetPlayerPicRespone() { }
		public GetPlayerPicRespone(byte[] data) { getData(new ByteArray(data)); }

		/// <summary>
		/// Values of flag; any other flag means data holds the picture to show.
		/// </summary>
		public enum FLAG
		{
			DEFAULT_PIC = 1,	//使用默认头像
			VERIFIED = 2,		//已认证
		}

		public uint flag;

		public string data;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(flag);
			ba.write(data);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			// Same order as packData; no tail is consumed here.
			getHeader(ba);
			ba.read(out flag);
			ba.read(out data);
		}
	}
}
