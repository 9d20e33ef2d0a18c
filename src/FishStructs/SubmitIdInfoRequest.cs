/*
 * Carries an identity-number submission: the request holds uin, idNo and name, and the response
 * holds result and status. Each writes its fields between packHeader and packTail, and getData
 * reads them back in the same order after getHeader.
 */
namespace FishStructs
{
	using System.Runtime.CompilerServices;

	public class protoSubmitIdInfoRequest : MsgHead
	{
		public uint uin;
        public string idNo;
        public string name;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			// The two strings go out with idNo before name, and getData reads them in that order
			// too.
			ba.write(idNo);
			ba.write(name);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out uin);
			ba.read(out idNo);
			ba.read(out name);
		}
	}

	public class protoSubmitIdInfoRespone : MsgHead
	{
		public uint result;
		public uint status;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(status);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out result);
			ba.read(out status);
		}
	}
}
