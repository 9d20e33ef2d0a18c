/*
 * Serializes a server-switch request. Here channel sits between source and version, and getData
 * follows that exact order.
 */
using System;


namespace FishStructs
{
	public class UpdateSvrSwitchRequest : MsgHead
	{
		/// <summary>
		/// protocol_id is fixed here, so callers need not set it before packing.
		/// </summary>
		public UpdateSvrSwitchRequest() { protocol_id = (uint)MsgType.UPD_SWITCH_REQUEST; }
		public UInt32 source;
		public String channel;
		public UInt32 version;

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			ba.write(source);
			ba.write(channel);
			ba.write(version);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			getHeader(ba);
			ba.read(out source);
			ba.read(out channel);
			ba.read(out version);
		}
	}
}
