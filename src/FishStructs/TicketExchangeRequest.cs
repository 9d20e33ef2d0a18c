/*
 * The constructor presets protocol_id to TICKET_EXCHANGE_REQUEST, so callers only fill uin,
 * item_typeid and num before packData writes them between header and tail.
 */
using UnityEngine;

namespace FishStructs
{
	public class TicketExchangeRequest : MsgHead
	{
		public TicketExchangeRequest() { protocol_id = (uint)MsgType.TICKET_EXCHANGE_REQUEST; }
		public uint uin;
		public uint item_typeid;
		public int num;
		
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.uin);
			ba.write(this.item_typeid);
			ba.write(this.num);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out this.uin);
			ba.read(out this.item_typeid);
			ba.read(out this.num);
		}
	}
}
