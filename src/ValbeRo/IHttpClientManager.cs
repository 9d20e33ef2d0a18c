/*
 * HTTP contract: GET and POST requests with timeouts and optional callbacks, each returning an
 * int, plus a DNS lookup by domain name. HttpResult lists the outcomes, with Unkown as 0.
 */
using UnityEngine;
using LitJson;
using QWData;

namespace ValbeRo
{
    public enum HttpResult
    {
        Unkown = 0,
        Succ = 1,
        Failed = 2,
        TimeOut = 3,
        Error = 4,
    }
    
    public interface IHttpClientManager
    {
        int reqHttpGet(string strUrl, float timeOut, onHttpCallback func = null);
        int reqHttpPost(string strUrl, WWWForm data, float timeOut, onHttpCallback func = null);

        /// <summary>
        /// This GET overload takes an HttpItem and lets timeOut default to 0f.
        /// </summary>
        int reqHttpGet(HttpItem item, float timeOut = 0f, onHttpCallback func = null);
    }

    public interface IHttpDnsManager
    {
        bool GetDomainIp(string domainName);
    }
}
