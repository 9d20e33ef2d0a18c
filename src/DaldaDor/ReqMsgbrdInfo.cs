/*
 * Asks the game server for up to count board messages, starting at offset index, on behalf of the
 * current user.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class ReqMsgbrdInfo : ReqmsgBase
	{ 
		public void req(int index, int count)
		{
			protoReqMsgBoardInfo req = new protoReqMsgBoardInfo();
			req.uin = DataUser.instance.uin;
			req.index = (uint)index;
			req.count = (uint)count;
			send(req, SEVER_TYPE.GAME_SERVER);
		}
	} 
} 
