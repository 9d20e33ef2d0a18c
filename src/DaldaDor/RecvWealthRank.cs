/*
 * Turns an incoming wealth rank message's bytes into a response object and passes it to the rank
 * manager.
 */
using FishStructs;
using QWData;
using ValbeRo;
namespace DaldaDor
{
	public class RecvWealthRank : RecvmsgBase
	{
		protected override bool onRecv()
		{
			FishStructs.protoWealthRankResponse obj = new FishStructs.protoWealthRankResponse(this.msgdata);
			ValbeRo.MonoManagerBase<MultipleRankManager, IMultipleRankManager>.instance.OnRecvWealthRank(obj);
			return true;
		}
	}
}
