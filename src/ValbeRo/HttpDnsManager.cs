/*
 * Starts HTTP DNS lookups and turns both their replies and pushed "domain|ip" notifications into
 * HttpDnsResult objects. Send broadcasts each of them as the same event, so listeners see one
 * result shape whatever the source.
 */
namespace ValbeRo
{
    public class HttpDnsResult
    {
        public string domainName;
        public string ipAddr;
        public string[] ipAddrs;

        public void Send()
        {
            EventSystem.sendEvent(Event_GetIP.getHttpResult, this);
        }
    }

    public class HttpDnsManager : MonoManagerBase<HttpDnsManager, IHttpDnsManager>, IHttpDnsManager
    {
        public HttpDnsManager()
        {
        }

        public override void init()
        {
            base.init();
        }

        //clear
        public override void clear()
        {
            base.clear();
        }

        /// <summary>
        /// Returns false for an empty domain. Otherwise the HttpDnsItem goes to HttpClientManager
        /// with a timeout of 1.5 and no callback, so its answer arrives only as the broadcast
        /// event.
        /// </summary>
        public bool GetDomainIp(string domainName)
        {
            if (StringTools.IsNullOrEmpty(domainName))
            {
                return false;
            }

            HttpDnsItem httpItem = new HttpDnsItem();
            if (!httpItem.init(domainName))
            {
                return false;
            }

            MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(httpItem, 1.5f, null);
            return true;
        }

        [Beebyte.Obfuscator.SkipRename]
        public void onDnsNotify(string ipString)
        {
            if (SystemObjectEx.IsNullOrDestroyed(ipString))
            {
                return;
            }

            string[] objs = ipString.Split('|');
            if (objs.Length != 2)
            {
                return;
            }

            if (SystemObjectEx.IsNullOrDestroyed(objs))
            {
                return;
            }

            HttpDnsResult result = new HttpDnsResult();
            result.domainName = objs[0];
            result.ipAddr = objs[1];
            result.Send();
        }
    }
}
