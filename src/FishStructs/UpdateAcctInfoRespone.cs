/*
 * Holds an account-info update reply of flag and type, which are read in header, flag, type order.
 */
using System;


namespace FishStructs
{
	public class UpdateAcctInfoRespone : MsgHead
	{
		public UpdateAcctInfoRespone() { }
		/// <summary>
		/// Decodes the given bytes at once, so the fields are filled when construction returns.
		/// </summary>
		public UpdateAcctInfoRespone(byte[] data) { getData(new ByteArray(data)); }

		public UInt32 flag;
		public UInt32 type;

		public override void packData(ByteArray ba) 
		{ 
			packHeader(ba);
			ba.write(flag);
			ba.write(type);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{	
			getHeader(ba);
			ba.read(out flag);
			ba.read(out type);
		}
	}
}
