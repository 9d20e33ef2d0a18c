/*
 * Serializes an update-list request of version, source and channel between header and tail.
 * getData must read the fields in the order packData writes them.
 */
using System;


namespace FishStructs
{
	public class UpdateListRequest : MsgHead
	{
		public UInt32 version;
		public UInt32 source;
		public String channel;

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			ba.write(version);
			ba.write(source);
			ba.write(channel);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			getHeader(ba);
			ba.read(out version);
			ba.read(out source);
			ba.read(out channel);
		}
	}
}
