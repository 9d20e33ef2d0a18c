/*
 * Sends one game-server request for info on every item type in the list; RecvQueryItemInfoBatch
 * turns the reply into cached items.
 */
using FishStructs;
using ValbeRo;
using QWData;
using System.Collections.Generic;
namespace DaldaDor
{
	public class ReqQueryItemInfoBatch : ReqmsgBase
	{
		public ReqQueryItemInfoBatch() : base() { }

		public void Request(List<uint> items)
		{
			var req = new protoQueryItemInfoBatchRequest();
			req.uin = DataModule<DataUser>.instance.uin;
			req.vecItemTypeId = items;
			send(req, SEVER_TYPE.GAME_SERVER);
		}
	}
}
