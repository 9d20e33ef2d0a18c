/*
 * Holds the reply to a ticket exchange, which is a single item_typeid after the header. Passing
 * received bytes to the constructor decodes the message on creation.
 */
using UnityEngine;

namespace FishStructs
{
	public class TicketExchangeRespone : MsgHead
	{
		public TicketExchangeRespone() { }
		public TicketExchangeRespone(byte[] data) { getData(new ByteArray(data)); }

		public uint item_typeid;
		
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.item_typeid);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out this.item_typeid);
		}
	}
}
