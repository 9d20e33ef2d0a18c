/*
 * Adds a payment-needed flag, lottery value, recharge and exchange ids and an rmb amount to
 * MysteryShopResult.
 */
using QWData;

namespace IxbeRa
{
	public class GoodExchangeResult : MysteryShopResult
	{
		public bool NeedPay;

		public int lottery;

		public uint rechargeId;

		/// <summary>
		/// exchangeId and rmb are signed here but unsigned in ExchangeRechargeResult.
		/// </summary>
		public int exchangeId;

		public int rmb;
	}
}
