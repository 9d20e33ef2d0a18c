/*
 * Request that sets a red-point's status. Its constructor fixes protocol_id to the clear-red-point
 * request type, and packData and getData move the six fields through a ByteArray in one fixed
 * order.
 */
namespace FishStructs
{
	using System.Runtime.CompilerServices;

	public class protoSetRedPointStatusRequest : MsgHead
	{
		public protoSetRedPointStatusRequest() { protocol_id = (uint)MsgType.CLEAR_RED_POINT_STATUS_REQUEST; }
		public uint uin;
		public uint redPointType;
		public uint redPointId;
		public uint status;
		public uint clearFlag;
		public string reserve;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(redPointType);
			ba.write(redPointId);
			ba.write(status);
			ba.write(clearFlag);
			// reserve is the only string and comes last, after the five uints.
			ba.write(reserve);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out uin);
			ba.read(out redPointType);
			ba.read(out redPointId);
			ba.read(out status);
			ba.read(out clearFlag);
			ba.read(out reserve);
		}
	}
}
