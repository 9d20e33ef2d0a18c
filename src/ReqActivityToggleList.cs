using UnityEngine;
using FishStructs;
using QWData;
using ValbeRo;

	
public class ReqActivityToggleList : ReqmsgBase
{
	ActivityListRequest _msg;

	/// <summary>
	/// The request body _msg is never assigned in this class.
	/// </summary>
	public void sendReq ()
	{
		send (_msg, SEVER_TYPE.GAME_SERVER);
	}

	public static void sendRequest ()
	{
		var req = new ReqActivityToggleList ();
		req.sendReq ();
	}

}
