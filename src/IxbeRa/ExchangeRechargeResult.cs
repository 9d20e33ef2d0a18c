/*
 * Holds a recharge exchange's uin, exchange, item and recharge ids and its rmb amount, all
 * unsigned.
 */
using QWData;

namespace IxbeRa
{
	public class ExchangeRechargeResult
	{
		public uint uin;

		public uint exchangeId;

		public uint itemId;

		public uint rmb;

		public uint rechargeId;
	}
}
