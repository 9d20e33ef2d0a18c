/*
 * Carries an upload reply of version, fname and a signed result, which are packed and read in that
 * same order after the header.
 */
using System;


namespace FishStructs
{
	public class UploadResponse : MsgHead
	{
		public UInt32 version;
		public String fname;
		public Int32 result;

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			ba.write(version);
			ba.write(fname);
			ba.write(result);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			getHeader(ba);
			ba.read(out version);
			ba.read(out fname);
			ba.read(out result);
		}
	}
}
