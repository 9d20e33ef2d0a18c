/*
 * Decodes the nickname-update response and broadcasts its number field through the
 * recUserNickChged hall event.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
namespace DaldaDor
{
	/// <summary>
	/// 昵称修改 响应
	/// </summary>
	public class RecvGetNick : RecvmsgBase
	{
		override protected bool onRecv()
		{
			GetNickIfUpdateRespone pkt = new GetNickIfUpdateRespone(msgdata);
			EventSystem.sendEvent(Event_Hall.recUserNickChged, pkt.number);
			return true;
		}
	}
}
