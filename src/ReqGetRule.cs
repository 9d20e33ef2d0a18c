/*
 * Asks the game server for one activity's rule text, tagging the message with the current user's
 * uin.
 */
using UnityEngine;
using FishStructs;
using QWData;
using ValbeRo;

	
public class ReqGetRule : ReqmsgBase
{
	public void req (uint activityId)
	{
		var msg = new RuleOperateActivityRequest ();
		msg.uin = DataModule<DataUser>.instance.uin;
		msg.acti_id = activityId;
		send (msg, SEVER_TYPE.GAME_SERVER);
	}

}
