/*
 * Parses a reward query response from msgdata, wraps each DictReward in a RewardData, and hands
 * the list with the response's reqId to RewardManager.onRecvReward.
 */
using System.Collections.Generic;
using ValbeRo;

namespace DaldaDor
{
	public class RecvReward : RecvmsgBase
	{
		protected override bool onRecv(){
			FishStructs.protoQueryDictRewardResponse msg = new FishStructs.protoQueryDictRewardResponse (msgdata);
			List<RewardData> list = new List<RewardData> ();
			foreach (FishStructs.DictReward item in msg.rewardList) {
				RewardData data = new RewardData (item);
				list.Add (data);
			}
			ValbeRo.RewardManager.instance.onRecvReward(msg.reqId,list);

			return true;
		}
	}

}
