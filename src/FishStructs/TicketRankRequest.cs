/*
 * A ticket ranking query whose constructor presets protocol_id, leaving only uin to set before it
 * is packed between header and tail.
 */
using UnityEngine;

namespace FishStructs
{
	public class TicketRankRequest : MsgHead
	{
		public TicketRankRequest() { protocol_id = (uint)MsgType.TICKET_RANK_REQUEST; }
		public uint uin;
		
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.uin);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out this.uin);
		}
	}
}
