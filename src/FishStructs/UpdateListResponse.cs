/*
 * Encodes a list of package version entries as a UInt32 count followed by each entry's six fields,
 * and decodes the same layout back into pkg_list.
 */
using System;
using System.Collections.Generic;


namespace FishStructs
{
	public class UpdateListResponse : MsgHead
	{
		public List<PkgVersionList> pkg_list = new List<PkgVersionList>();

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			// The count prefix tells getData how many entries follow. An empty list writes only a
			// zero count.
			ba.write((UInt32)pkg_list.Count);
			foreach(PkgVersionList val in pkg_list)
			{
				ba.write(val.version);
				ba.write(val.vertype);
				ba.write(val.fsize);
				ba.write(val.fname);
				ba.write(val.fmd5);
				ba.write(val.furl);
			}
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			PkgVersionList val;
			UInt32 count;
			getHeader(ba);
			ba.read(out count);
			for(UInt32 i = 0; i < count; i++)
			{
				val = new PkgVersionList();
				ba.read(out val.version);
				ba.read(out val.vertype);
				ba.read(out val.fsize);
				ba.read(out val.fname);
				ba.read(out val.fmd5);
				ba.read(out val.furl);
				// Entries are appended, so decoding into an instance that already holds items
				// keeps the old ones.
				pkg_list.Add(val);
			}
		}
	}
}
