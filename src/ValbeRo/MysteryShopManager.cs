/*
 * Client code for a goods shop that talks to its server over HTTP GET. Each public request method
 * builds a URL from URLManager plus the common parameters and passes it to
 * HttpClientManager.reqHttpGet. It returns true only when reqHttpGet returns 0. The matching
 * callback parses the JSON reply, compares its "code" field with ErrorCodeDefine.SUCCESS_CODE_STR,
 * and sends a result object to the UI through EventSystem. Goods lists are kept per GoodsStyle in
 * DataMysteryShop and are only re-parsed when the server's md5 for that style changes; the same
 * reply also sets the time base used by GetNowServerTime. Order status changes and refunds are
 * followed by a new order-list request, which rebuilds _exchangeOrderList.
 */
namespace ValbeRo
{
    using LitJson;
    using QWData;
    using DaldaDor;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using UnityEngine.UI;
using IxbeRa;

    public class MysteryShopManager : MonoManagerBase<MysteryShopManager, IMysteryShopManager>, IMysteryShopManager
    {
        /// <summary>
        /// Holds the md5 of the last goods list stored for each GoodsStyle, keyed by the style's
        /// int value. OnReqGoodsListCallback writes an entry only after AnalyticGoodsModelList
        /// succeeds. After a failed parse the old md5 stays, so the next reply with the new md5 is
        /// parsed again.
        /// </summary>
        private Dictionary<int, string> _md5Dict = new Dictionary<int, string>();
        /// <summary>
        /// Server time in whole seconds, as read from "svrTime" in the last successful goods-list
        /// reply. It is paired with _startTime, the local moment that reply arrived.
        /// </summary>
        private long _serverTime;
        private DateTime _startTime;
        /// <summary>
        /// Set while a goods-list request is outstanding, so only one goods-list request of any
        /// style runs at a time.
        /// </summary>
        private bool isLoadingGoodsList;
        /// <summary>
        /// Rebuilt by OnReqGoodsExchangeOrderListCallback and exposed by reference through
        /// ExchangeOrderList.
        /// </summary>
        private List<ExchangeOrderInfo> _exchangeOrderList = new List<ExchangeOrderInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMd5(GoodsStyle style)
        {
            // Returns the cached md5 for the style, or an empty string when that style has never
            // been stored. GetGoodsListUrlWithParam sends this value, and the callback compares
            // against it.
            int key = (int) style;
            if (this._md5Dict.ContainsKey(key))
            {
                return this._md5Dict[key];
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetNowServerTime()
        {
            long nowServerTime = 0L;
            // Estimates the current server time by adding local seconds elapsed since the last
            // goods-list reply to the server time that reply carried. Example: _serverTime 1000
            // and a reply 90.7 s ago give elapsed 90 (the cast truncates), so the result is 1090.
            TimeSpan span = DateTime.Now - this._startTime;
            long elapsed = (long) span.TotalSeconds;
            // If the local clock was set back so that the span is negative, the method returns 0
            // instead of a time before the base.
            if (elapsed >= 0L)
            {
                nowServerTime = this._serverTime + elapsed;
            }
            return nowServerTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqMysteryShopNotice()
        {
            // The notice request carries only the common parameters.
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetMysteryShopNoticeURL(), string.Empty);
            mode.AddCommonParam();
            string url = mode.GetUrl(true);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnReqMysteryShopNoticeCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReqMysteryShopNoticeCallback(HttpResult ret, string result)
        {
            string notice;
            JsonData data = null;
            // A transport failure or an empty body goes to the error log. A reply with a
            // non-success code is dropped without an event or a log entry.
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                data = CParseJsonData.ToJsonData(result);
                if ((data != null) && ErrorCodeDefine.SUCCESS_CODE_STR.Equals(CParseJsonData.GetString(data, "code")))
                {
                    notice = CParseJsonData.GetString(data, "notice");
                    EventSystem.sendEvent(Event_UI.recvMysteryShopNoticeGottenNotify, notice);
                }
            }
            else
            {
                if (StringTools.IsNullOrEmpty(result))
                {
                    // With no body to log, the HttpResult name is logged instead.
                    result = ret.ToString();
                }
                QWDebug.AddError("OnReqMysteryShopNoticeCallback error:", new object[] { result });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqGoodsList(GoodsStyle style)
        {
            // Refuses a second goods-list request while one is pending and returns false without
            // sending an event.
            if (this.isLoadingGoodsList)
            {
                return false;
            }
            this.isLoadingGoodsList = true;
            string goodsListUrlWithParam = this.GetGoodsListUrlWithParam(style);
            // The lambda captures style so the callback knows which list the reply belongs to,
            // since the HTTP callback only supplies the result and the body.
            int result = MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(goodsListUrlWithParam, 10f, (ret, returnMsg) => this.OnReqGoodsListCallback(ret, returnMsg, style));
            // If the request could not be started, no callback will come, so the guard is cleared
            // here to keep later requests possible.
            if (result != 0)
            {
                this.isLoadingGoodsList = false;
            }
            return (result == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReqGoodsListCallback(HttpResult ret, string result, GoodsStyle style)
        {
            // The result starts with the transport outcome and a localized default message. Each
            // failure path below only overrides these fields, and the event is always sent at the
            // end.
            GoodsListResult item = new GoodsListResult();
            item.HttpResult = ret;
            item.CurGoodsStyle = style;
            item.ErrorMsg = LanguageManager.getValue(150112);
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                JsonData data = CParseJsonData.ToJsonData(result);
                if (data != null)
                {
                    string code = CParseJsonData.GetString(data, "code");
                    if (ErrorCodeDefine.SUCCESS_CODE_STR.Equals(code))
                    {
                        item.HttpResult = HttpResult.Succ;
                        // The time base is reset on every successful reply, even if "svrTime" is
                        // missing. In that case the old _serverTime is paired with the new start
                        // time.
                        this._startTime = DateTime.Now;
                        string svrTime = CParseJsonData.GetString(data, "svrTime");
                        if (!StringTools.IsNullOrEmpty(svrTime))
                        {
                            // long.TryParse writes 0 into _serverTime when the text is not a
                            // number, so a malformed svrTime resets the base to 0.
                            long.TryParse(svrTime, out this._serverTime);
                        }
                        string md5 = CParseJsonData.GetString(data, "md5");
                        // An empty md5, or one equal to the cached value, skips parsing. The reply
                        // still counts as success and the previously stored list in
                        // DataMysteryShop stays in place.
                        if (!StringTools.IsNullOrEmpty(md5) && !md5.Equals(this.GetMd5(style)))
                        {
                            if (this.AnalyticGoodsModelList(data, style))
                            {
                                // The md5 is cached only after the list was stored, so a failed
                                // parse is retried on the next request.
                                this._md5Dict[(int) style] = md5;
                            }
                            else
                            {
                                item.HttpResult = HttpResult.Error;
                            }
                        }
                    }
                    else
                    {
                        item.HttpResult = HttpResult.Error;
                        string msg = CParseJsonData.GetString(data, "msg");
                        if (!StringTools.IsNullOrEmpty(msg))
                        {
                            item.ErrorMsg = msg;
                        }
                    }
                }
                else
                {
                    item.HttpResult = HttpResult.Error;
                }
            }
            // The guard is cleared after the event is sent. A handler that calls ReqGoodsList from
            // inside this event is therefore still refused.
            EventSystem.sendEvent(Event_UI.recvGoodsListGottenNotify, item);
            this.isLoadingGoodsList = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetGoodsListUrlWithParam(GoodsStyle style)
        {
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetGoodsListURL(), string.Empty);
            mode.AddCommonParam();
            // Sends the cached md5 (empty on first use) together with the style's int value as
            // "label".
            mode.AddParam("md5", this.GetMd5(style));
            mode.AddParam("label", ((int) style).ToString());
            return mode.GetUrl(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Add2ItemManager(GoodsModel goodsModel)
        {
            BackpackItemInfo itemInfo = null;
            // A null model is ignored and nothing is registered.
            if (goodsModel == null)
            {
                return;
            }
            itemInfo = new BackpackItemInfo();
            // If itemId cannot be converted, the exception propagates. When called from
            // AnalyticGoodsModelList, its catch block receives it.
            itemInfo.itemTypeId = Convert.ToUInt32(goodsModel.itemId);
            itemInfo.itemName = goodsModel.itemName;
            // Registers a backpack entry with only the type id and name, passing false as the
            // second argument.
            ManagerBase<ItemsManager, IItemsManager>.instance.AddBackpackItemInfo(itemInfo, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Add2ItemManager(GoodsDescriptionResult goodsDesc)
        {
            BackpackItemInfo itemInfo = null;
            if (goodsDesc == null)
            {
                return;
            }
            itemInfo = new BackpackItemInfo();
            itemInfo.itemTypeId = goodsDesc.GoodsId;
            itemInfo.itemName = goodsDesc.GoodsName;
            ManagerBase<ItemsManager, IItemsManager>.instance.AddBackpackItemInfo(itemInfo, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AnalyticGoodsModelList(JsonData jsonData, GoodsStyle style)
        {
            // The result stays false unless the whole block runs without an exception. If an
            // exception occurs, the stored lists are not replaced, though items added before it
            // stay registered with ItemsManager.
            bool flag = false;
            List<GoodsModel> list = new List<GoodsModel>();
            try
            {
                JsonData data = CParseJsonData.GetJsonData(jsonData, "shoplist");
                // A missing or non-array "shoplist" leaves the list empty. The empty list is still
                // stored below and replaces the previous one.
                if ((data != null) && data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        GoodsModel item = new GoodsModel(data[i]);
                        // Entries whose own style differs from the requested style are skipped
                        // with a warning. They are neither stored nor registered.
                        if (item.goodsStyle == (int) style)
                        {
                            list.Add(item);
                            this.Add2ItemManager(item);
                        }
                        else
                        {
                            UnityEngine.Debug.LogWarning("�·���Ʒ���Ͳ�һ��");
                        }
                    }
                }
                // Only Normal, Hot and Mile have a target list. For any other style the parsed
                // list is discarded, but the method still returns true.
                switch (style)
                {
                    case GoodsStyle.Normal:
                        DataModule<DataMysteryShop>.instance.NormalGoodsList = list;
                        break;

                    case GoodsStyle.Hot:
                        DataModule<DataMysteryShop>.instance.HotGoodsList = list;
                        break;

                    case GoodsStyle.Mile:
                        DataModule<DataMysteryShop>.instance.MileGoodsList = list;
                        break;
                }
                flag = true;
            }
            catch (Exception exception)
            {
                QWDebug.AddError("AnalyticGoodsModelList error:" + exception.Message, new object[0]);
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqGoodsDescription(string itemId)
        {
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetGoodsDescURL(), string.Empty);
            mode.AddCommonParam();
            // The description request sends the item id as "itemId".
            mode.AddParam("itemId", itemId);
            string url = mode.GetUrl(true);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnReqGoodsDescriptionCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReqGoodsDescriptionCallback(HttpResult ret, string result)
        {
            GoodsDescriptionResult data = new GoodsDescriptionResult();
            JsonData data2 = null;
            data.HttpResult = ret;
            // Like the other callbacks, this one starts from the transport result and a localized
            // fallback message, and reports through an event even on failure.
            data.ErrorMsg = LanguageManager.getValue(150112);
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                data2 = CParseJsonData.ToJsonData(result);
                if (data2 == null)
                {
                    data.HttpResult = HttpResult.Error;
                }
                else
                {
                    string code = CParseJsonData.GetString(data2, "code");
                    if (ErrorCodeDefine.SUCCESS_CODE_STR.Equals(code))
                    {
                        // On success the item id, name, description and points are copied, and the
                        // item is registered with ItemsManager so its name is known there.
                        data.GoodsId = CParseJsonData.GetUInt(data2, "itemid");
                        data.GoodsName = CParseJsonData.GetString(data2, "itemname");
                        data.GoodsDescription = CParseJsonData.GetString(data2, "desc");
                        data.GoodsScore = CParseJsonData.GetInt(data2, "point");
                        this.Add2ItemManager(data);
                    }
                    else
                    {
                        data.HttpResult = HttpResult.Error;
                        string msg = CParseJsonData.GetString(data2, "msg");
                        if (!StringTools.IsNullOrEmpty(msg))
                        {
                            // A non-empty server "msg" replaces the localized fallback text.
                            data.ErrorMsg = msg;
                        }
                    }
                }
            }
            EventSystem.sendEvent(Event_UI.recvGoodsDescGottenNotify, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExchangeCheck(string itemId, uint buyCount = 1)
        {
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetGoodsExchangeCheckURL(), string.Empty);
            mode.AddCommonParam();
            mode.AddParam("itemId", itemId);
            // Sends the quantity as "num". buyCount defaults to 1.
            mode.AddParam("num", buyCount.ToString());
            string url = mode.GetUrl(true);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnExchangeCheckCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExchangeCheckCallback(HttpResult ret, string result)
        {
            // Only the outcome and the message are reported. A successful check carries no data
            // from the body.
            MysteryShopResult data = new MysteryShopResult();
            JsonData data2 = null;
            data.HttpResult = ret;
            data.ErrorMsg = LanguageManager.getValue(150112);
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                data2 = CParseJsonData.ToJsonData(result);
                if (data2 == null)
                {
                    data.HttpResult = HttpResult.Error;
                }
                else if (!ErrorCodeDefine.SUCCESS_CODE_STR.Equals(CParseJsonData.GetString(data2, "code")))
                {
                    data.HttpResult = HttpResult.Error;
                    string msg = CParseJsonData.GetString(data2, "msg");
                    if (!StringTools.IsNullOrEmpty(msg))
                    {
                        data.ErrorMsg = msg;
                    }
                }
            }
            EventSystem.sendEvent(Event_UI.recvExchangeCheckNotify, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReqVerifyCode(string phoneNum)
        {
            // Delegates entirely to ReqVerifyCodeRequest, with no callback or result here.
            new ReqVerifyCodeRequest().Request(phoneNum);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExchangeGoods(ExchangeGoods order, GoodsModel goodsModel)
        {
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetGoodsBuyURL(), string.Empty);
            mode.AddCommonParam();
            // All order fields, including the verification code and the address, go into the query
            // string of a GET URL.
            mode.AddParam("deviceId", Singleton<ClientInfo>.instance.deviceId);
            mode.AddParam("itemId", order.itemId);
            mode.AddParam("num", order.num.ToString());
            mode.AddParam("verifyCode", order.verifyCode);
            mode.AddParam("mobile", order.mobile);
            mode.AddParam("consignee", order.consignee);
            mode.AddParam("postalCode", order.postalCode);
            mode.AddParam("address", order.address);
            string url = mode.GetUrl(true);
            int result = MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnExchangeGoodsCallback));
            // The exchange is logged through LogManager whether or not the HTTP request was
            // started.
            Singleton<LogManager, ILogManager>.instance.reqExchange(goodsModel);
            return (result == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExchangeGoodsCallback(HttpResult ret, string result)
        {
            GoodExchangeResult data = new GoodExchangeResult();
            data.HttpResult = ret;
            // This callback uses a different localized fallback message from the other requests.
            data.ErrorMsg = LanguageManager.getValue(150049);
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                JsonData data2 = CParseJsonData.ToJsonData(result);
                if (data2 == null)
                {
                    data.HttpResult = HttpResult.Error;
                }
                else
                {
                    string code = CParseJsonData.GetString(data2, "code");
                    // Code "2" sets NeedPay and is accepted alongside the success code. Only other
                    // codes are turned into errors below.
                    data.NeedPay = code.Equals("2");
                    // The amount and id fields are read for every parsed reply, whatever the code.
                    data.lottery = CParseJsonData.GetInt(data2, "lottery");
                    data.rmb = CParseJsonData.GetInt(data2, "rmb");
                    data.exchangeId = CParseJsonData.GetInt(data2, "exchangeId");
                    // rechargeId is read as an int and cast to uint.
                    data.rechargeId = (uint) CParseJsonData.GetInt(data2, "rechargeId");
                    if (!ErrorCodeDefine.SUCCESS_CODE_STR.Equals(code) && !code.Equals("2"))
                    {
                        data.HttpResult = HttpResult.Error;
                        string msg = CParseJsonData.GetString(data2, "msg");
                        if (!StringTools.IsNullOrEmpty(msg))
                        {
                            data.ErrorMsg = msg;
                        }
                    }
                }
            }
            EventSystem.sendEvent(Event_UI.recvExchangeGoodsNotify, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqReplenishment(string itemId)
        {
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetReplenishmentURL(), string.Empty);
            mode.AddCommonParam();
            mode.AddParam("itemId", itemId);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(mode.GetUrl(true), 10f, new onHttpCallback(this.OnReqReplenishmentCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReqReplenishmentCallback(HttpResult ret, string result)
        {
            ReplenishmentResult data = new ReplenishmentResult();
            data.HttpResult = ret;
            data.ErrorMsg = LanguageManager.getValue(150112);
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                JsonData data3 = CParseJsonData.ToJsonData(result);
                if (data3 == null)
                {
                    data.HttpResult = HttpResult.Error;
                }
                else
                {
                    string code = CParseJsonData.GetString(data3, "code");
                    if (ErrorCodeDefine.SUCCESS_CODE_STR.Equals(code))
                    {
                        // When the server omits "resupplyBoostCharge", "6" is used. The value
                        // fills the {0} slot of localized text 130607.
                        string boostCharge = CParseJsonData.GetString(data3, "resupplyBoostCharge");
                        if (StringTools.IsNullOrEmpty(boostCharge))
                        {
                            // Fixed fallback used when the field is empty.
                            boostCharge = "6";
                        }
                        data.Description = string.Format(LanguageManager.getValue(130607), boostCharge);
                    }
                    else
                    {
                        data.HttpResult = HttpResult.Error;
                        string msg = CParseJsonData.GetString(data3, "msg");
                        if (!StringTools.IsNullOrEmpty(msg))
                        {
                            data.ErrorMsg = msg;
                        }
                    }
                }
            }
            EventSystem.sendEvent(Event_UI.recvReqReplenishmentNotify, data);
        }

        /// <summary>
        /// Returns the live list, not a copy. Its contents change on every order-list reply.
        /// </summary>
        public List<ExchangeOrderInfo> ExchangeOrderList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._exchangeOrderList;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqGoodsExchangeOrderList()
        {
            // The order-list request carries only the common parameters.
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetGoodsExchangeOrderListURL(), string.Empty);
            mode.AddCommonParam();
            string url = mode.GetUrl(true);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnReqGoodsExchangeOrderListCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReqGoodsExchangeOrderListCallback(HttpResult ret, string result)
        {
            MysteryShopResult data = null;
            JsonData jsonData = null;
            // Cleared before any check, so a failed request leaves the list empty rather than
            // showing older orders.
            this._exchangeOrderList.Clear();
            data = new MysteryShopResult();
            data.HttpResult = ret;
            data.ErrorMsg = LanguageManager.getValue(150112);
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                jsonData = CParseJsonData.ToJsonData(result);
                if (jsonData == null)
                {
                    data.HttpResult = HttpResult.Error;
                }
                else
                {
                    // The "code" field is not checked here. Any parsed reply with an "order" array
                    // fills the list.
                    JsonData data3 = CParseJsonData.GetJsonData(jsonData, "order");
                    if ((data3 != null) && data3.IsArray)
                    {
                        for (int i = 0; i < data3.Count; i++)
                        {
                            JsonData data4 = data3[i];
                            ExchangeOrderInfo item = new ExchangeOrderInfo();
                            // "listid" and "rechargeid" are read as ints and cast to uint.
                            item.orderId = (uint) CParseJsonData.GetInt(data4, "listid");
                            item.orderName = CParseJsonData.GetString(data4, "itemname");
                            item.orderStatus = CParseJsonData.GetString(data4, "status");
                            item.orderTime = CParseJsonData.GetString(data4, "begintime");
                            // The "ticket" and "rmb" fields are copied for each order.
                            item.ticket = CParseJsonData.GetInt(data4, "ticket");
                            item.rmb = CParseJsonData.GetInt(data4, "rmb");
                            item.rechargeId = (uint) CParseJsonData.GetInt(data4, "rechargeid");
                            this._exchangeOrderList.Add(item);
                        }
                    }
                }
            }
            EventSystem.sendEvent(Event_UI.recvReqExchangeOrderListGottenNotify, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqChangeOrderStatus(string orderId, int status)
        {
            // Sends the order id and the new status as "orderid" and "status".
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetChangeOrerStatusUrl(), string.Empty);
            mode.AddCommonParam();
            mode.AddParam("orderid", orderId);
            mode.AddParam("status", status.ToString());
            string url = mode.GetUrl(true);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnReqChangeOrderStatusCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendAccelerateOrder()
        {
            // Does nothing when no order id is stored.
            if (string.IsNullOrEmpty(DataModule<DataMysteryShop>.instance.AccelerateOrderId))
            {
                return;
            }
            // Requests status 4 for the stored order, then clears the id at once, before any
            // reply. A second call is then a no-op even if the request fails.
            this.ReqChangeOrderStatus(DataModule<DataMysteryShop>.instance.AccelerateOrderId, 4);
            DataModule<DataMysteryShop>.instance.AccelerateOrderId = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReqChangeOrderStatusCallback(HttpResult ret, string result)
        {
            // The result object only holds the localized failure text. The reply body is not read.
            MysteryShopResult data = new MysteryShopResult();
            data.HttpResult = ret;
            data.ErrorMsg = LanguageManager.getValue(130328);
            if (ret == HttpResult.Succ)
            {
                // On transport success the order list is requested again, which clears and refills
                // _exchangeOrderList and sends the order-list event.
                this.ReqGoodsExchangeOrderList();
            }
            else
            {
                // On failure a localized message is shown directly instead of being sent as an
                // event.
                MessageNotify.instance.showMessageNotify(data.ErrorMsg);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqRefundOrder(string orderId)
        {
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetRefundUrl(), string.Empty);
            mode.AddCommonParam();
            // The refund request sends only the order id as "orderid".
            mode.AddParam("orderid", orderId);
            string url = mode.GetUrl(true);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnReqRefundOrderCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReqRefundOrderCallback(HttpResult ret, string result)
        {
            MysteryShopResult data = new MysteryShopResult();
            data.HttpResult = ret;
            data.ErrorMsg = LanguageManager.getValue(130328);
            if (ret == HttpResult.Succ)
            {
                // A successful refund reply is followed by a refresh of the order list, as after a
                // status change.
                this.ReqGoodsExchangeOrderList();
            }
            else
            {
                // A failed refund shows the same localized message as a failed status change.
                MessageNotify.instance.showMessageNotify(data.ErrorMsg);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReqCancelPay(string orderId)
        {
            HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetCanclePayUrl(), string.Empty);
            mode.AddCommonParam();
            // The cancel-payment request sends the order id as "orderid".
            mode.AddParam("orderid", orderId);
            string url = mode.GetUrl(true);
            return (MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10f, new onHttpCallback(this.OnCancelPayCallback)) == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelPayCallback(HttpResult ret, string result)
        {
            MysteryShopResult data = new MysteryShopResult();
            JsonData data2 = null;
            string str;
            data.HttpResult = ret;
            // Unlike the status-change and refund callbacks, this one checks the reply code and
            // reports through an event instead of showing a message.
            data.ErrorMsg = LanguageManager.getValue(130328);
            if ((ret == HttpResult.Succ) && !StringTools.IsNullOrEmpty(result))
            {
                data2 = CParseJsonData.ToJsonData(result);
                if (data2 == null)
                {
                    data.HttpResult = HttpResult.Error;
                }
                else if (!ErrorCodeDefine.SUCCESS_CODE_STR.Equals(CParseJsonData.GetString(data2, "code")))
                {
                    data.HttpResult = HttpResult.Error;
                    str = CParseJsonData.GetString(data2, "msg");
                    if (!StringTools.IsNullOrEmpty(str))
                    {
                        // A non-empty server "msg" replaces the localized fallback text.
                        data.ErrorMsg = str;
                    }
                }
            }
            EventSystem.sendEvent(Event_UI.recvReqCancelPayNotify, data);
        }
    }
}
