/*
 * Sends a game-server request for the info of one item type, tagged with the current user's uin.
 */
using FishStructs;
using QWData;
using ValbeRo;
namespace DaldaDor
{
	public class ReqBackpackItemInfo1 : ReqmsgBase
	{
		public ReqBackpackItemInfo1() : base() { }

		public void Send(uint itemTypeId)
		{
			var req = new protoQueryItemInfoRequest();
			req.uin = DataModule<DataUser>.instance.uin;
			req.itemTypeId = itemTypeId;
			send(req, SEVER_TYPE.GAME_SERVER);
		}
	}
}
