/*
 * Sends the activity list request to the game server. sendRequest builds a fresh request object
 * for each call.
 */
using UnityEngine;
using FishStructs;
using QWData;
using ValbeRo;

	
public class ReqActivityToggleList : ReqmsgBase
{
	ActivityListRequest _msg = new ActivityListRequest ();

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
