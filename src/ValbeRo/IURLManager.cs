/*
 * Supplies endpoint URLs for shop goods, payment orders, refunds, logging, head images, register
 * verify codes and HTTP DNS lookups, and exposes a read-only flag for HTTPS use.
 */
using FishStructs;
using QWData;


namespace ValbeRo {
	public interface IURLManager {
		bool useHttps{ get; }
        string GetGoodsListURL();
        string GetGoodsDescURL();
        string GetGoodsExchangeCheckURL();
        string GetGoodsBuyURL();
        string GetReplenishmentURL();

        string GetGoodsExchangeOrderListURL();
        string GetMysteryShopNoticeURL();

        string GetCanclePayUrl();
        string GetRechargeItemListUrl();
        string GetPayOrderidUrl();
        string GetPayCallbackUrl();
        string GetHttpDnsUrl(string domainName);
        /// <summary>
        /// This overload takes an encrypted DNS string and an int id instead of a domain name.
        /// </summary>
        string GetHttpDnsUrl(string dnsEncrypt, int id);

        string GetChangeOrerStatusUrl();
        string GetRefundUrl();
        string GetlogUrl();
        string GetHeadImageUrl();

        string GetRegisterAccountVerifyCodeUrl();
    }
}
