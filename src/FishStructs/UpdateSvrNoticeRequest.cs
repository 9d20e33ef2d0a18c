/*
 * Serializes a server-notice request of version and channel, and tags itself with the notice
 * request protocol id on construction.
 */
using System;


namespace FishStructs
{
	public class UpdateSvrNoticeRequest : MsgHead
	{
		public UpdateSvrNoticeRequest() { protocol_id = (uint)MsgType.UPD_NOTICE_REQUEST; }
		public UInt32 version;
		public String channel;

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			// Version comes before channel, and getData depends on this order.
			ba.write(version);
			ba.write(channel);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			getHeader(ba);
			ba.read(out version);
			ba.read(out channel);
		}
	}
}
