/*
 * Groups the ticket, room name, here, VIP enter and energy notice displays as read-only
 * properties.
 */
using UnityEngine;

public interface IShowTextMgr
{
	IShowTicketInfoMgr ticketInfoMgr { get;}
	
	IShowNotifyMgr roomNameMgr { get;}
	
	IShowSeatNotifyMgr hereMgr { get;}
	
	IShowSeatNotifyMgr vipEnterMgr { get;}

	IShowSeatNotifyMgr energyMgr { get;}
}
