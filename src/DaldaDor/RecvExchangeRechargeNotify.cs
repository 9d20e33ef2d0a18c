/*
 * Turns an incoming exchange recharge notification into an ExchangeRechargeResult and publishes it
 * as a UI event for listeners.
 */
using ValbeRo;
using FishStructs;
using QWData;
using IxbeRa;

namespace DaldaDor
{
	public class RecvExchangeRechargeNotify : RecvmsgBase
	{
		public RecvExchangeRechargeNotify() { }

		protected override bool onRecv()
		{
			base.onRecv();
			protoExchangeRechargeNotify recv = new protoExchangeRechargeNotify(msgdata);
		
			ExchangeRechargeResult result = new ExchangeRechargeResult();
			result.exchangeId = recv.exchangeId;
			result.itemId = recv.itemId;
			result.rmb = recv.rmb;
			result.rechargeId = recv.rechargeId;
			result.uin = recv.uin;

			// Listeners receive the copied result object, not the parsed protocol message.
			EventSystem.sendEvent(Event_UI.recvExchangeRechargeNotify,result);

			return true;
		}
	}
}
