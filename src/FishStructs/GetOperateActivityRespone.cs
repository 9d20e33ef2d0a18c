/*
 * Holds the reply to an activity query as result, acti_id and data_id. Building from bytes decodes
 * at once, and getData must read the fields in the order packData writes them.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetOperateActivityRespone : MsgHead
	{
		public GetOperateActivityRespone() { }
		public GetOperateActivityRespone(byte[] data) { getData(new ByteArray(data)); }

		public uint result;

		public uint acti_id;

		public uint data_id;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(acti_id);
			ba.write(data_id);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			// Fields carry no tags, so reading them in any other order than they were written
			// would give each field another field's value.
			ba.read(out result);
			ba.read(out acti_id);
			ba.read(out data_id);
		}
	}
}
