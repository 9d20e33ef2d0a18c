/*
 * Sends one payment to U3DTypeSDK and maps the SDK's result to a PayResultType for the caller's
 * callback. setPayData must run before doHandle, because getPayData reads the payItem fields. The
 * callback registered by the base constructor reads "pay_result" and "pay_result_reason" from the
 * event and passes them to onResult.
 */
using UnityEngine;


namespace ValbeRo
{
	public class PaySDKHandle : SDKHandle
	{
		PayItem payItem;
		PayResultFunc func;

		public PaySDKHandle ()
		{
		}

		protected override void init ()
		{
			typeEventType = TypeEventType.EVENT_PAY_RESULT;
			base.init ();
		}

		public void setPayData(PayItem payItem,PayResultFunc func = null)
		{
			this.payItem = payItem;
			this.func = func;
		}

		public override void doHandle ()
		{
			base.doHandle ();
			U3DTypeBaseData payData = getPayData (payItem);
			U3DTypeSDK.Instance.PayItem(payData);
		}

		protected override void callback (U3DTypeEvent evt)
		{
			base.callback (evt);
			string result = evt.evtData.GetData ("pay_result");
			string failReason = evt.evtData.GetData ("pay_result_reason");
			onResult (result, failReason);
		}

		#region inner method
		/// <summary>
		/// 把物品意义转为分
		/// </summary>
		private int toPrice(float num)
		{
			// Prices are floored, so 1.5 becomes 150 and any fractional hundredth is dropped.
			return Mathf.FloorToInt (num * 100);
		}

		/// <summary>
		/// 根据不同的支付方式获取需要的参数
		/// </summary>
		private U3DTypeBaseData getPayData (PayItem payItem)
		{
			U3DTypeBaseData data = new U3DTypeBaseData ();
			// itemId fills both the local and the server item id.
			data.SetData ("item_local_id", payItem.itemId);
			data.SetData ("item_name", payItem.name);
			data.SetData ("item_desc", payItem.description);
			data.SetData("item_server_id",payItem.itemId);
			// Web mode sends webUrl as the bill number along with a fixed web pay channel and
			// "true". Otherwise it sends orderid and the client's isGameOrder flag as a string.
			if(payItem.isWebMode)
			{
				data.SetData ("bill_number", payItem.webUrl);
				data.SetData("item_count", 1);
				// The original and real price are the same value, and the discount is left empty.
				data.SetData("orgin_price", toPrice(payItem.price));
				data.SetData("real_price", toPrice(payItem.price));
				data.SetData("discount", string.Empty);
				data.SetData("payChannel", "iapppay_web");
				data.SetData("isGameOrder", "true");
			}
			else
			{
				data.SetData ("bill_number", payItem.orderid);
				data.SetData("item_count", 1);
				data.SetData("orgin_price", toPrice(payItem.price));
				data.SetData("real_price", toPrice(payItem.price));
				data.SetData("discount", string.Empty);
				data.SetData("isGameOrder", MonoManagerBase<ClientManager,IClientManager>.instance.client.isGameOrder.ToString());
			}
			return data;
		}

		/// <summary>
		/// 支付返回
		/// </summary>
		private void onResult (string result, string failReason)
		{
			PayResultType type;
			// A null result is ignored, and func is never called.
			if (result == null)
				return;

			// "1" means success and "2" means cancel; both pass an empty string. "0" means failure
			// and passes failReason. Any other value returns without notifying func.
			if (result == "1")
			{
				type = PayResultType.Succ;
			}
			else if (result == "2")
			{
				type = PayResultType.Cancel;
			}
			else if(result=="0")
			{
				type = PayResultType.Fail;
				if (func != null)
					func.Invoke(type, failReason);
				return;
			} else {
				return;
			}

			if (func != null)
				func.Invoke (type, string.Empty);
		}
		#endregion inner method
	}
}
