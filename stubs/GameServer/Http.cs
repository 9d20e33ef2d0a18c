// Stand-in server: the HTTP endpoints the client calls (HTTP DNS, the event log, the registration code,
// the head picture's upload and download).
using System;
using System.Net;
using System.Text;

namespace GameServer
{
    public static class Http
    {
        // The client appends this port to its GameServer address for the verify-code requests.
        public const int VerifyCodePort = 18084;

        // The event kinds the client's log writer posts to (QWEventWriterManager).
        private static readonly string[] LogEvents = { "/login", "/recharge", "/bindphone", "/mysteryshop", "/otherevent" };

        public static void Serve(HttpListener http, State state)
        {
            while (true)
            {
                HttpListenerContext ctx = http.GetContext();
                string body;
                byte[] picture = null;
                int status = 200;
                string path = ctx.Request.Url.AbsolutePath;
                if (path == "/d")
                    body = Dns.GetHostAddresses(ctx.Request.QueryString["dn"] ?? "localhost")[0].MapToIPv4().ToString();
                else if (Array.IndexOf(LogEvents, path) >= 0)
                    body = "";
                else if (path == "/registercode")
                    body = RegisterCode(state, ctx.Request.QueryString["msisdn"] ?? "");
                else if (path == "/rechargeitem/list.aspx")
                    body = Handlers.RechargeItemList(state, ctx.Request.QueryString);
                else if (path == "/payorder/result.aspx")
                    body = Handlers.PayOrder(state, ctx.Request.QueryString);
                else if (path == "/shop/notice.aspx")
                    body = Handlers.ShopNotice(state);
                else if (path == "/shop/shop_list.aspx")
                    body = Handlers.ShopList(state, ctx.Request.QueryString);
                else if (path == "/shop/item_desc.aspx")
                    body = Handlers.ShopItemDesc(state, ctx.Request.QueryString);
                else if (path == "/shop/exchange_check.aspx")
                    body = Handlers.ShopExchangeCheck(state, ctx.Request.QueryString);
                else if (path == "/head/upload")
                    body = Handlers.UploadHead(state, ctx.Request);
                else if (path.StartsWith("/head/") && (picture = state.HeadPicture(path.Substring(6))) != null)
                    body = "";
                else if (path == "/shop/buy_item.aspx")
                    body = Handlers.ShopBuy(state, ctx.Request.QueryString);
                else if (path == "/shop/queryorder.aspx")
                    body = Handlers.ShopOrderList(state, ctx.Request.QueryString);
                else
                {
                    status = 404;
                    body = "";
                    Console.WriteLine("no answer for http " + ctx.Request.Url.PathAndQuery);
                }
                byte[] bytes = picture ?? Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        // A registration code for a phone number that no account has yet ("2" when one has).
        private static string RegisterCode(State state, string msisdn)
        {
            if (state.Find(msisdn) != null) return "{\"result\":\"2\"}";
            state.NewCode("register", msisdn);
            return "{\"result\":\"0\"}";
        }
    }
}
