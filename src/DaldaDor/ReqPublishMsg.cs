/*
 * Sends a new board post that carries the user's nick, picture and VIP level. It also shows a wait
 * window, which RecvPublishMsg hides when the reply arrives.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class ReqPublishMsg : ReqmsgBase
	{ 
		public void req(string content)
		{
			protoReqPublishMsg req = new protoReqPublishMsg();
			req.uin = DataUser.instance.uin;
			req.content = content;
			req.nick = DataUser.instance.nick;
			req.face = DataUser.instance.pic;
			req.vip = DataUser.instance.vipLevel;
			WaitWindow.instance.show(0, false);
			send(req, SEVER_TYPE.GAME_SERVER);
		}
	} 
} 
