/*
 * Carries a list of notices, each written as level, title, note and time after a UInt32 count. The
 * byte-array constructor decodes a received reply in one step.
 */
using System;
using System.Collections.Generic;


namespace FishStructs
{
	public class UpdateSvrNoticeRespone : MsgHead
	{
		public UpdateSvrNoticeRespone() { }
		public UpdateSvrNoticeRespone(byte[] data) { getData(new ByteArray(data)); }

		public List<NoticeData> data = new List<NoticeData>();

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			// For example, two notices give a count of 2, followed by eight fields in entry order.
			ba.write((UInt32)data.Count);
			foreach(NoticeData val in data)
			{
				ba.write(val.level);
				ba.write(val.title);
				ba.write(val.note);
				ba.write(val.time);
			}
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			NoticeData val;
			UInt32 count;
			getHeader(ba);
			ba.read(out count);
			for(UInt32 i = 0; i < count; i++)
			{
				val = new NoticeData();
				ba.read(out val.level);
				ba.read(out val.title);
				ba.read(out val.note);
				ba.read(out val.time);
				// Each decoded notice is added to data, which is not cleared first.
				data.Add(val);
			}
		}
	}
}
