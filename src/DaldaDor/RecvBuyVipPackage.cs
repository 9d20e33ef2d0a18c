/*
 * Handles the server's reply to a package purchase by handing control to the manager.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
	public class RecvBuyVipPackage : RecvmsgBase
	{
		public RecvBuyVipPackage() : base()
		{
		}

		protected override bool onRecv()
		{
			VipPackageManager.instance.OnRecvBuyVipPackageRsp();
			return true;
		}
	}
}
