/*
 * Routes the current pay item through a PaySDKHandle when SdkManager holds a live SDK, and returns
 * false when it does not. On a result it hides the wait window and dispatches to PayBase's
 * success, cancel or failure handler.
 */
using UnityEngine;


namespace ValbeRo
{
	public class PayTypeSDK : PayBase
	{
		public PayTypeSDK ()
		{
		}

		protected override bool onPay()
		{
			base.onPay();
			if (!SystemObjectEx.IsNullOrDestroyed (MonoManagerBase<SdkManager, ISdkManager>.instance.Sdk)) {
				PaySDKHandle handle;
				handle = new PaySDKHandle ();
				// onPayResult becomes the handle's result callback, so results arrive
				// asynchronously through the SDK event.
				handle.setPayData (_curPayItem, onPayResult);
				handle.doHandle ();
				return true;
			}
			return false;
		}

		protected void onPayResult(PayResultType type, object param)
		{
			WaitWindow.instance.hide();
			Debug.Log ("rechargeId:" + _curPayItem.rechargeId + " price:" + _curPayItem.price + "  has pay "+type);
			switch (type) {
			case PayResultType.Succ:
				onSucc ();
				break;
			case PayResultType.Cancel:
				onCancel ();
				break;
			case PayResultType.Fail:
				// param carries the fail reason from PaySDKHandle.
				onFailed (PayFailedType.TypeSdk, param.ToString());
				break;
			}
		}
	}
}
