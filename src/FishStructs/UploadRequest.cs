/*
 * Serializes an upload request. Its payload fbuf is sent byte by byte with a UInt32 length prefix,
 * placed between the file metadata and the trailing source field.
 */
using System;
using System.Collections.Generic;


namespace FishStructs
{
	public class UploadRequest : MsgHead
	{
		public UInt32 version;
		public UInt32 vertype;
		public String fname;
		public String fmd5;
		public UInt32 is_need_data;
		public List<Byte> fbuf = new List<Byte>();
		public UInt32 source;

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			ba.write(version);
			ba.write(vertype);
			ba.write(fname);
			ba.write(fmd5);
			ba.write(is_need_data);
			// The length prefix tells getData where the bytes end. For a 3-byte buffer this writes
			// 3, then three single bytes, then source.
			ba.write((UInt32)fbuf.Count);
			foreach(Byte val in fbuf)
			{
				ba.write(val);
			}
			ba.write(source);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			Byte val;
			UInt32 count;
			getHeader(ba);
			ba.read(out version);
			ba.read(out vertype);
			ba.read(out fname);
			ba.read(out fmd5);
			ba.read(out is_need_data);
			ba.read(out count);
			for(UInt32 i = 0; i < count; i++)
			{
				val = 0;
				ba.read(out val);
				fbuf.Add(val);
			}
			// source follows the buffer, so it is read only after every counted byte has been
			// consumed.
			ba.read(out source);
		}
	}
}
