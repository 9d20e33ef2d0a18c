/*
 * Sends the game server a notice that the current user has left the message board, carrying only
 * the user's id.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class SyncQuitMsgNotify : ReqmsgBase
	{ 
		public void req()
		{
			protoSynUserQuitMsgBoardNotify req = new protoSynUserQuitMsgBoardNotify ();
			req.uin = DataUser.instance.uin;
			send(req, SEVER_TYPE.GAME_SERVER);
		}
	} 
} 
