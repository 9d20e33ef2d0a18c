/*
 * Serializes an account-info update request. packData writes the header, uin, type, data and
 * value, and getData reads them back in that same order.
 */
using System;


namespace FishStructs
{
	public class UpdateAcctInfoRequest : MsgHead
	{
		/// <summary>
		/// protocol_id is set at construction, so every instance carries its message type before
		/// packing.
		/// </summary>
		public UpdateAcctInfoRequest() { protocol_id = (uint)MsgType.UPDATEACCTINFOREQUEST; }
		public UInt32 uin;
		public UInt32 type;
		public String data;
		public String value = "";

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			ba.write(uin);
			ba.write(type);
			ba.write(data);
			ba.write(value);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			getHeader(ba);
			ba.read(out uin);
			ba.read(out type);
			ba.read(out data);
			ba.read(out value);
		}
	}
}
