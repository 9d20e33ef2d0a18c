/*
 * Sends a game-server request for how many of one item type the current user holds;
 * RecvBackpackItemCount handles the reply.
 */
using FishStructs;
using QWData;
using ValbeRo;
namespace DaldaDor
{
	public class ReqBackpackItemCount : ReqmsgBase
	{
		public ReqBackpackItemCount() : base() { }

		public void Send(uint itemTypeId)
		{
			var req = new protoQueryPackageItemNumRequest();

			req.uin = DataModule<DataUser>.instance.uin;

			req.itemTypeId = itemTypeId;

			send(req, SEVER_TYPE.GAME_SERVER);
		}
	}
}
