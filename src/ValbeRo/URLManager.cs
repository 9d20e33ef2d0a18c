/*
 * Builds the mall, recharge, HTTP DNS, log, head-image and registration URLs the game requests.
 * init reads host settings from ConfigManager into two UrlServer pairs, and onLogin chains their
 * DNS lookups so each item starts resolving only after the previous one has stored its address.
 * Every builder that consults useHttps rereads the switch on each call, so the scheme follows the
 * current flag rather than the one seen at init.
 */
using UnityEngine;

namespace ValbeRo
{
    public class URLManager : ManagerBase<URLManager, IURLManager>, IURLManager
    {
        private SRDebugDataGroup _debug = new SRDebugDataGroup("URLManager");
        private UrlServer _urlGoodsServer = new UrlServer("MallServer");		//商城地址
        private UrlServer _urlPaymentServer = new UrlServer("RechargeServer");    //充值地址

        public bool useHttps { get { return QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.HTTPS, false); } }
        
        public override void init()
        {
            base.init();
            // Both mall items share the same host and port settings and differ only in the scheme
            // they prepend.
            _urlGoodsServer.http.InitServ(ConfigManager.instance.getString("MallServer", string.Empty), ConfigManager.instance.getInt("MallServerPort", 0));
            _urlGoodsServer.https.InitServ(ConfigManager.instance.getString("MallServer", string.Empty), ConfigManager.instance.getInt("MallServerPort", 0));

            // Recharge items take full URL strings instead, parsed by the one-argument InitServ;
            // only the https item reads RechargeServerHttps, and a value without a port leaves
            // that item unresolvable.
            _urlPaymentServer.http.InitServ(ConfigManager.instance.getString("RechargeServer", string.Empty));
            _urlPaymentServer.https.InitServ(ConfigManager.instance.getString("RechargeServerHttps", string.Empty));
            // Logs the configured state now; GetIPFinish logs again once resolved addresses are
            // known.
            WriteDebug();
        }

        private void WriteDebug()
        {
            _debug.clear();
            _debug.AddData("useHttps", useHttps);
            _urlGoodsServer.WriteDebug(_debug);
            _urlPaymentServer.WriteDebug(_debug);
            _debug.WriteDebug();
        }

        public override void onLogin()
        {
            base.onLogin();
            // Lookups run one after another: mall http, mall https, recharge http, recharge https,
            // then GetIPFinish. If a lookup has no domain or never gets a matching result, the
            // items after it keep their configured hosts.
            _urlGoodsServer.http.GetIpCallback = _urlGoodsServer.https.GetIp;
            _urlGoodsServer.https.GetIpCallback = _urlPaymentServer.http.GetIp;
            _urlPaymentServer.http.GetIpCallback = _urlPaymentServer.https.GetIp;

            _urlPaymentServer.https.GetIpCallback = GetIPFinish;
            _urlGoodsServer.http.GetIp();
        }

        private void GetIPFinish()
        {
            WriteDebug();
        }

        //////////////////////商城部分URL///////////////////////
        //拼接商城地址
        public string GetGoodsListURL() { return MakeGoodsURL("/shop/shop_list.aspx"); }
        /// <summary>
        /// 道具详情URL
        /// </summary>
        public string GetGoodsDescURL() { return MakeGoodsURL("/shop/item_desc.aspx"); }
        //兑换商城商品
        public string GetGoodsExchangeCheckURL() { return MakeGoodsURL("/shop/exchange_check.aspx"); }
        //购买商城商品
        public string GetGoodsBuyURL() { return MakeGoodsURL("/shop/buy_item.aspx"); }
        //补充商品库存
        public string GetReplenishmentURL() { return MakeGoodsURL("/shop/resupply.aspx"); }
        //获取兑换商品订单地址
        public string GetGoodsExchangeOrderListURL() { return MakeGoodsURL(URLDefine.CONST_GOODS_EXCHANGE_ORDER_LIST_URL); }
        //神秘商店公告地址
        public string GetMysteryShopNoticeURL() { return MakeGoodsURL("/shop/notice.aspx"); }
        //修改订单状态地址
        public string GetChangeOrerStatusUrl() { return MakeGoodsURL("/shop/operateorder.aspx"); }
        //兑换币退款地址
        public string GetRefundUrl() { return MakeGoodsURL("/shop/exchange_coin.aspx"); }
        //取消订单地址
        public string GetCanclePayUrl() { return MakeGoodsURL("/shop/cancel_pay.aspx"); }

        private string MakeGoodsURL(string baseURL)
        {
            if (!useHttps)
                return string.Format("{0}{1}", _urlGoodsServer.http.GetUrl(), baseURL);
            return string.Format("{0}{1}", _urlGoodsServer.https.GetUrl(), baseURL);
        }

        //拼接充值地址

        /// <summary>
        /// 充值物品列表address
        /// </summary>
        public string GetRechargeItemListUrl()
        {
            return MakePaymentURL("/rechargeitem/list.aspx");
        }

		public string GetPayOrderidUrl() { return MakePaymentURL("/payorder/result.aspx"); }

        public string GetPayCallbackUrl() { return MakePaymentURL("/applepay.aspx"); }

        /// <summary>
        /// Same scheme choice as MakeGoodsURL, but against the recharge pair, whose two items can
        /// point at different hosts.
        /// </summary>
        private string MakePaymentURL(string baseURL)
        {
            if (!useHttps)
                return string.Format("{0}{1}", _urlPaymentServer.http.GetUrl(), baseURL);
            return string.Format("{0}{1}", _urlPaymentServer.https.GetUrl(), baseURL);
        }
        //http dns
        // The HTTP DNS service's address comes from the settings.
        private string HttpDnsServer { get { return ConfigManager.instance.getString("HttpDnsServer", string.Empty); } }

        public string GetHttpDnsUrl(string dnsEncrypt, int id)
        {
            // The host comes from the HttpDnsServer setting and the scheme from useHttps;
            // dnsEncrypt and id are inserted into the query unescaped, and ttl is fixed at 1.
            if (!useHttps)
                return string.Format("http://{0}/d?dn={1}&id={2}&ttl=1", HttpDnsServer, dnsEncrypt, id);
            else
                return string.Format("https://{0}/d?dn={1}&id={2}&ttl=1", HttpDnsServer, dnsEncrypt, id);
        }
	
		//没有解析的http dns
		public string GetHttpDnsUrl(string domainName)
		{
            // Unlike the other overload, this sends only the domain name, with no id or ttl
            // parameters.
            if (!useHttps)
                return string.Format("http://{0}/d?dn={1}", HttpDnsServer, domainName);
            else
                return string.Format("https://{0}/d?dn={1}", HttpDnsServer, domainName);
		}

        public string GetlogUrl()
        {
            string domain = ConfigManager.instance.getString("QW_LOG_DOMAIN", string.Empty);
            string port = ConfigManager.instance.getString("QW_LOG_PORT", string.Empty);
            string url = string.Format("http://{0}:{1}/", domain, port);
            return url;
        }

        public string GetHeadImageUrl()
        {
            // Returned as configured, with no scheme or path added.
            return string.Format("{0}", ConfigManager.instance.getString("UploadHeadImage", string.Empty));
        }

        public string GetRegisterAccountVerifyCodeUrl()
        {
            // The port is fixed at 18084 and appended to the GameServer host, which the game
            // connection also uses and so holds no scheme; the scheme follows the switch flag.
            return string.Format("{0}://{1}:{2}/registercode", useHttps ? "https" : "http", ConfigManager.instance.getString("GameServer", string.Empty), 18084);
        }
    }
}
