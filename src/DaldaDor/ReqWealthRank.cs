/*
 * Sends a wealth rank request for the chosen rank type to the game server, tagged with the local
 * user's uin.
 */
using FishStructs;
using QWData;
using ValbeRo;
namespace DaldaDor
{
	public class ReqWealthRank : ReqmsgBase
	{
		public void Req(QWData.MULTIPLE_RANK_TYPE type)
		{
			FishStructs.protoWealthRankRequest obj = new FishStructs.protoWealthRankRequest();
			obj.type = (uint)type;
			obj.uin = QWData.DataModule<DataUser>.instance.uin;
			base.send(obj, ValbeRo.SEVER_TYPE.GAME_SERVER);
		}
	}
}
