/*
 * Holds one server endpoint per scheme and turns it into a request base URL. UrlItem takes host
 * and port from either InitServ overload, can replace the host with an address resolved by
 * HttpDnsManager, and signals that through GetIpCallback. GetUrl then picks the configured host or
 * the resolved address. UrlServer pairs an http and an https item under one name.
 */
using UnityEngine;
using System;

namespace ValbeRo
{
    public class UrlItem
    {
        private string _header;
        private string _strConfigServ;
        private string _strIp;
        private string _domain;
        private int _port;

        public Action GetIpCallback;

        /// <summary>
        /// header is the scheme, "http" or "https".
        /// </summary>
        public UrlItem(string header)
        {
            _header = header;
        }

        //解析连接
        public void InitServ(string url)
        {
            url = url.ToLower();
            url = url.Replace(string.Format("{0}://", _header), string.Empty);

            string[] serverSplit = url.Split(':');

            // Without exactly one colon (no port, or a scheme that did not match _header and so
            // left "//" behind) only the config string is kept, and the domain stays unset, so
            // GetIp resolves nothing.
            if(serverSplit == null || serverSplit.Length != 2)
            {
                _strConfigServ = url;
                return;
            }

            _domain = serverSplit[0];
            _port = Convert.ToInt32(serverSplit[1]);
            _strConfigServ = url;
        }

        public void GetIp()
        {
            // With no domain, nothing is resolved and GetIpCallback is never invoked, which halts
            // any chain built on it.
            if(_domain.IsNullOrEmpty())
            {
                return;
            }

            EventSystem.register(Event_GetIP.getHttpResult, OnHttpGetIp);
            MonoManagerBase<HttpDnsManager, IHttpDnsManager>.instance.GetDomainIp(_domain);
        }

        private void OnHttpGetIp(int id, object param)
        {
            HttpDnsResult httpDnsInfo = null;
            if(param != null)
            {
                httpDnsInfo = param as HttpDnsResult;
            }

            if(httpDnsInfo.IsNullOrDestroyed())
            {
                return;
            }

            // Results for other domains are ignored and the handler stays registered; only a
            // matching result unregisters it, so each lookup is answered once.
            if (httpDnsInfo.domainName.Equals(_domain))
            {
                EventSystem.unregEvent(Event_GetIP.getHttpResult, OnHttpGetIp);
                _strIp = httpDnsInfo.ipAddr;

                if (GetIpCallback != null)
                {
                    GetIpCallback();
                }
            }
        }

        public void InitServ(string domain, int port)
        {
            _domain = domain;
            _strConfigServ = string.Format("{0}:{1}", domain, port);
            _port = port;
        }

        public string GetUrl()
        {
            // On iOS devices outside the editor with IPv6 detected, the configured host is used
            // even when a resolved address exists.
            if (GlobalTool.IsiOSNotEditor() && IPV6Checker.checkIsIPv6())
            {
                return string.Format("{0}://{1}", _header, _strConfigServ);
            }
            else if (!_strIp.IsNullOrEmpty() && _port != 0)
            {
                return string.Format("{0}://{1}:{2}", _header, _strIp, _port);
            }
            else
            {
                return string.Format("{0}://{1}", _header, _strConfigServ);
            }
        }

        public void WriteDebug(SRDebugDataGroup debug, string root)
        {
            if (debug.IsNullOrDestroyed())
                return;
            // Keys are prefixed with server name and scheme, e.g. root "MallServer" and header
            // "http" give "MallServer http Url".
            string key = string.Format("{0} {1}", root, _header);
            debug.AddData(string.Format("{0} Url", key), _strConfigServ);
            debug.AddData(string.Format("{0} Domain", key), _domain);
            debug.AddData(string.Format("{0} Port", key), _port);
            debug.AddData(string.Format("{0} IP", key), _strIp);
        }
    }

    public class UrlServer
    {
        private string _name;
        public UrlItem http;
        public UrlItem https;
        private SRDebugDataGroup _debug;

        public UrlServer(string name)
        {
            _name = name;
            http = new UrlItem("http");
            https = new UrlItem("https");
        }

        public void WriteDebug(SRDebugDataGroup debug)
        {
            if (debug.IsNullOrDestroyed())
                return;
            http.WriteDebug(debug, _name);
            https.WriteDebug(debug, _name);
        }
    }
}
