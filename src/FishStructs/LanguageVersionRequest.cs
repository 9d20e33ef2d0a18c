/*
 * Packs uin, language and four reserve ints between the header and tail, and getData reads them
 * back in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class LanguageVersionRequest : MsgHead
	{
		/// <summary>
		/// This is the only class here whose constructor sets protocol_id, so new instances carry
		/// the LANGUAGE_VERSION_REQUEST id without the caller setting it.
		/// </summary>
		public LanguageVersionRequest() { protocol_id = (uint)MsgType.LANGUAGE_VERSION_REQUEST; }
		public uint uin;

		public int language;

		public int reserve1;

		public int reserve2;

		public int reserve3;

		public int reserve4;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(language);
			ba.write(reserve1);
			ba.write(reserve2);
			ba.write(reserve3);
			ba.write(reserve4);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref language);
			ba.read(ref reserve1);
			ba.read(ref reserve2);
			ba.read(ref reserve3);
			ba.read(ref reserve4);
		}
	}
}
