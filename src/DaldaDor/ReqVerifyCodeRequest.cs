/*
 * Sends a verification code request for a phone number to the game server.
 */
using ValbeRo;
using FishStructs;
using QWData;

namespace DaldaDor
{
	public class ReqVerifyCodeRequest : ReqmsgBase
	{
		public ReqVerifyCodeRequest() { }
		
		public void Request(string phoneNum)
		{
			VerifyCodeRequest req = new VerifyCodeRequest();
			// The current user's uin is sent along with the number.
			req.uin = DataModule<DataUser>.instance.uin;
			req.msisdn = phoneNum;

			send(req, SEVER_TYPE.GAME_SERVER);
		}
	}
}
