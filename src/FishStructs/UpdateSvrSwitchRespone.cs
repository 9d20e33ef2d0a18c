/*
 * Encodes switch entries as a UInt32 count followed by id and flag pairs, and rebuilds the data
 * list from that layout.
 */
using System;
using System.Collections.Generic;


namespace FishStructs
{
	public class UpdateSvrSwitchRespone : MsgHead
	{
		public UpdateSvrSwitchRespone() { }
		/// <summary>
		/// Decodes the received bytes during construction.
		/// </summary>
		public UpdateSvrSwitchRespone(byte[] data) { getData(new ByteArray(data)); }

		public List<SwitchData> data = new List<SwitchData>();

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			ba.write((UInt32)data.Count);
			foreach(SwitchData val in data)
			{
				ba.write(val.id);
				ba.write(val.flag);
			}
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			SwitchData val;
			UInt32 count;
			getHeader(ba);
			ba.read(out count);
			// Reads exactly count id and flag pairs. With a count of 0, nothing is added.
			for(UInt32 i = 0; i < count; i++)
			{
				val = new SwitchData();
				ba.read(out val.id);
				ba.read(out val.flag);
				data.Add(val);
			}
		}
	}
}
