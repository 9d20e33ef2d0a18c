/*
 * Reports client events to an HTTP logging endpoint: login, recharge steps, phone binding, mystery
 * shop steps and disconnects. Each public method fills a small step record or a key map. The key
 * map is serialized to JSON with MiniJSON, and sendHttp posts it as the form field "json" to the
 * log URL plus a path suffix. The response callback only writes the reply to the log. No instance
 * state is kept between calls, so the methods have no required order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using MiniJSON;
using ValbeRo;
using QWData;
using DG.Tweening;

public class QWEventWriterManager : ValbeRo.ManagerBase<QWEventWriterManager, IQWEventWriterManager>, IQWEventWriterManager
{
    private partial class JsonStruct
    {
        /// <summary>
        /// Setting a key that already exists replaces its value instead of adding a second entry,
        /// so each JSON member appears once.
        /// </summary>
        private Dictionary<string, object> data = new Dictionary<string, object>();

        public void setValue(string key, object value)
        {
            data[key] = value;
        }

        public string toStringJson()
        {
            return MiniJSON.Json.Serialize(data);
        }
    }

    /// <summary>
    /// Numeric event_type codes; onDisconnect sends Network as 5.
    /// </summary>
    private enum CustomeType
    {
        Login = 1,
        Pay = 2,
        Bind = 3,
        Mysteryshop = 4,
        Network = 5,
    }

    private enum Network
    {
        Disconnect = 1,
    }

    /// <summary>
    /// One recharge event. Fields the caller leaves unset keep their zero or null defaults and are
    /// still sent.
    /// </summary>
    private class PayStepData
    {
        public QWEventWriterPayStep step;
        public int amount;
        public int rechargeid;
        public string orderid;
        public QWEventWriterResult status;
        public string failedreason;
    }

    private class MysteryshopStepData
    {
        public QWEventWriterMysteryshopStep step;
        public int ticket;
        public int cash;
        public int item_typeid;
        public QWEventWriterResult status;
        public string failedReason;
    }

    public QWEventWriterManager()
    {
    }

    /// <summary>
    /// The suffix is appended to the base URL with no separator added, so the base must already end
    /// where the path begins. The call passes 10 as the timeout argument.
    /// </summary>
    private void sendHttp(string extend, string json)
    {
        string str = string.Format("{0}", ValbeRo.URLManager.instance.GetlogUrl()) ;
        string url = str + extend;

        UnityEngine.Debug.Log(url + "\n" + json);

        WWWForm form = new WWWForm();
        form.AddField("json", json, Encoding.UTF8);

        ValbeRo.MonoManagerBase<ValbeRo.HttpClientManager, ValbeRo.IHttpClientManager>.instance.reqHttpPost(url, form, 10, (ret, result) =>
        {
            UnityEngine.Debug.Log(url + "\n" + ret + ":" + result);
        });
    }

    public void onLoginResult(string uin, string account, QWEventWriterResult status)
    {
        JsonStruct json = new JsonStruct();
        // uin is sent as a number; text that does not parse becomes 0.
        json.setValue("uin", toIntValue(uin));
        json.setValue("account", account);
        // Here status is sent as a string of its numeric value, such as "1", while the recharge
        // and shop events send it as a number.
        json.setValue("status", string.Format("{0}", (int)status));
        sendHttp("login", json.toStringJson());
    }

    public void onPayStepOpen()
    {
        PayStepData data = new PayStepData();
        data.step = QWEventWriterPayStep.Open;
        onPayStep(data);
    }

    public void onPayStepReqOrder(PayItem payItem)
    {
        PayStepData data = new PayStepData();
        data.amount = payItem.price;
        data.rechargeid = payItem.rechargeId;
        data.step = QWEventWriterPayStep.ReqOrder;
        onPayStep(data);
    }

    public void onPayStepOrderResult(PayItem payItem, QWEventWriterResult result, string reason)
    {
        PayStepData data = new PayStepData();
        data.orderid = payItem.orderid;
        data.amount = payItem.price;
        data.rechargeid = payItem.rechargeId;
        data.step = QWEventWriterPayStep.ReqOrder;
        data.status = result;
        data.failedreason = reason;
        onPayStep(data);
    }

    public void onPayStepOnPay(PayItem payItem)
    {
        PayStepData data = new PayStepData();
        data.amount = payItem.price;
        data.rechargeid = payItem.rechargeId;
        data.orderid = payItem.orderid;
        data.step = QWEventWriterPayStep.OnPay;
        onPayStep(data);
    }

    public void onPaySteOnPayResult(PayItem payItem, QWEventWriterResult result, string reason)
    {
        PayStepData data = new PayStepData();
        data.amount = payItem.price;
        data.rechargeid = payItem.rechargeId;
        data.orderid = payItem.orderid;
        data.step = QWEventWriterPayStep.OnPayResult;
        data.status = result;
        data.failedreason = reason;
        onPayStep(data);
    }

    /// <summary>
    /// All six keys are always written. For example, onPayStepOpen sends amount 0, rechargeid 0,
    /// status 0, and orderid and failedreason as JSON null.
    /// </summary>
    private void onPayStep(PayStepData data)
    {
        JsonStruct json = new JsonStruct();
        json.setValue("step", (int)data.step);
        json.setValue("amount", data.amount);
        json.setValue("rechargeid", data.rechargeid);
        json.setValue("orderid", data.orderid);
        json.setValue("status", (int)data.status);
        json.setValue("failedreason", data.failedreason);
        sendHttp("recharge", json.toStringJson());
    }

    public void onBindPhone(string phone)
    {
        JsonStruct json = new JsonStruct();
        json.setValue("phone", phone);
        sendHttp("bindphone", json.toStringJson());
    }

    private void onMysteryShopStep(MysteryshopStepData data)
    {
        JsonStruct json = new JsonStruct();
        json.setValue("step", (int)data.step);
        json.setValue("status", (int)data.status);
        json.setValue("ticket", data.ticket);
        json.setValue("cash", data.cash);
        json.setValue("item_typeid", data.item_typeid);
        json.setValue("failedreason", data.failedReason);
        sendHttp("mysteryshop", json.toStringJson());
    }

    public void onMysteryShopStepOpen()
    {
        MysteryshopStepData data = new MysteryshopStepData();
        data.step = QWEventWriterMysteryshopStep.Open;
        onMysteryShopStep(data);
    }

    /// <summary>
    /// Price and itemId are strings parsed to ints, so unparsable values are sent as 0; costRmb is
    /// copied unchanged.
    /// </summary>
    public void reqExchange(QWData.GoodsModel good)
    {
        MysteryshopStepData data = new MysteryshopStepData();
        data.ticket = toIntValue(good.price);
        data.cash = good.costRmb;
        data.item_typeid = toIntValue(good.itemId);
        data.step = QWEventWriterMysteryshopStep.ReqOrder;
        onMysteryShopStep(data);
    }

    public void exchangeResult(QWData.GoodsModel good, QWEventWriterResult result, string reason)
    {
        MysteryshopStepData data = new MysteryshopStepData();
        data.ticket = toIntValue(good.price);
        data.cash = good.costRmb;
        data.item_typeid = toIntValue(good.itemId);
        data.step = QWEventWriterMysteryshopStep.OrderResult;
        data.status = result;
        data.failedReason = reason;
        onMysteryShopStep(data);
    }

    /// <summary>
    /// event_type is 5, from CustomeType.Network, and event_id is the literal 1. With no argument,
    /// description is an empty string.
    /// </summary>
    public void onDisconnect(string error="")
    {
        JsonStruct json = new JsonStruct();
        json.setValue("event_type", (int)CustomeType.Network);
        json.setValue("event_id", 1);
        json.setValue("action", "Disconnect");
        json.setValue("data", string.Empty);
        json.setValue("description", error);
        json.setValue("failedreason", string.Empty);
        sendHttp("otherevent", json.toStringJson());
    }

    /// <summary>
    /// TryParse leaves the out value at 0 on failure, so null, empty, "12.5" or an overflowing
    /// "99999999999" all return 0.
    /// </summary>
    private int toIntValue(string value)
    {
        int iResult = 0;
        int.TryParse(value, out iResult);
        return iResult;
    }
}
