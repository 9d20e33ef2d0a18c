/*
 * Parses the package query reply and hands its current list, next-level list and activity flag to
 * the manager.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
	public class RecvVipPackage : RecvmsgBase
	{
		public RecvVipPackage() : base()
		{
		}
		protected override bool onRecv()
		{
			QueryDiscountGiftExRespone response = new QueryDiscountGiftExRespone(msgdata);
			VipPackageManager.instance.OnRecvVipPackageInfo(response.gift_list, response.gift_next, response.activity);

			return true;
		}
	}
}
