/*
 * Fills one reusable request message with the query string, query type and request id, then sends
 * it to the game server.
 */
using UnityEngine;

namespace DaldaDor
{
	public class ReqReward : ValbeRo.ReqmsgBase {
		FishStructs.protoQueryDictRewardRequest _msg=new FishStructs.protoQueryDictRewardRequest ();
		public void send(string strid,uint type,uint reqId)
		{
			_msg.queryIdList=strid;
			_msg.queryType=type;
			_msg.reqId = reqId;
			send(_msg,ValbeRo.SEVER_TYPE.GAME_SERVER);
		}
	}
}
