/*
 * Holds one recharge purchase from order request to its final state. init copies the id, type,
 * source and exchange id from a RechargeItem and looks up price and name. getOrderidUrl builds the
 * order query from those fields, so init must succeed first. parseOrderid reads the server's JSON
 * reply into order id, extend, product id and, through parseExtend, sign and web URL. Each status
 * assignment stamps the time that isTimeOut measures from.
 */
using System.Security.Cryptography;
using System;
using System.Text;

using ValbeRo;
using QWData;
using LitJson;

/// <summary>
/// 支付预请求类
/// </summary>
public class PayItem
{
    /// <summary>
    /// Purchase stages; PayBase.onFinish assigns the final ones (Succ, Error, TimeOut, Canecel).
    /// </summary>
    public enum STATUS
    {
        Idle,
        Init,
        GetOrder,
        CallSdk,
        CallServer,
        Succ,
        Error,
        TimeOut,
        Canecel,
    }


    private STATUS _status;
    /// <summary>
    /// DateTime ticks of the last status assignment; stays zero until status is first set.
    /// </summary>
    private long _statusTime;

	public string Appextend;
	public int rechargeId;
    public string orderid;
    public string sign;
    private int _price;
    public string name;
    public string description;
    public RechargeType type;
    public int sdkPrice;
    public string itemId; // 平台商品ID

    public string productId;
    public int result;
    public int sdkType;
    public string currencyType;
    public string orderIdInfo;

    /// <summary>
    /// 支付来源
    /// </summary>
    private int payFrom;

    /// <summary>
    /// web支付网址
    /// </summary>
    public string webUrl;

    public bool isWebMode;

    private int exchangeId;
    public string appId;

    public STATUS status
    {
        get { return _status; }
        set
        {
            _status = value;
            // Restamping on every assignment, even to the same value, restarts the isTimeOut
            // measurement.
            _statusTime = DateTime.Now.Ticks;
        }
    }

    /// <summary>
    /// Read-only outside the class; only init writes the backing field, from the VipRechargeItem.
    /// </summary>
    public int price { get { return _price; } }

    public int PayFrom { get { return payFrom; } }

    public void Release()
    {

    }

    /// <summary>
    /// extendtype tells the server how to read extend: with exchangeId 0 it is "cpId/payChannel"
    /// (cpId 5, channel 12 gives "5/12") under type 0, otherwise the exchange id itself (42 gives
    /// "42") under type 1.
    /// </summary>
    public string getOrderidUrl(string server)
    {
        HttpGetMode req = new HttpGetMode(server, string.Empty);
        req.AddCommonParam();
        req.AddParam("deviceid", Singleton<ClientInfo>.instance.deviceId);      
        req.AddParam("amount", price.ToString());
        req.AddParam("rechargeid", rechargeId.ToString());
        req.AddParam("payfrom",payFrom.ToString());
        req.AddParam("sdkChannelId", Singleton<ClientInfo>.instance.payChannel.ToString());
        if (exchangeId == 0)
        {
            string extend = string.Format("{0}/{1}", Singleton<ClientInfo>.instance.cpId, Singleton<ClientInfo>.instance.payChannel );
            req.AddParam("extendtype", "0");
            req.AddParam("extend", extend);
        }
        else
        {
            req.AddParam("extendtype", "1");
            req.AddParam("extend", exchangeId.ToString());
        }
        return req.GetUrl(true);
    }

    /// <summary>
    /// Returns false when no VipRechargeItem matches the id; the fields copied before the lookup
    /// stay set, while price and name keep their defaults.
    /// </summary>
    public bool init(RechargeItem rechargeItem)
    {
        VipRechargeItem item = null;
        // RechargeItem.id is unsigned here (checkRecharge takes a uint), so it is cast to int for
        // the lookup and the URL.
        rechargeId = (int)rechargeItem.id;
        type = rechargeItem.type;
        payFrom = rechargeItem.payFrom;
        exchangeId = rechargeItem.exchangeId;
        item = ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.getVipRechargeItem(rechargeId);

        if (item == null)
        {
            return false;
        }
        _price = item.price;
        name = item.name;
        return true;
    }

    /// <summary>
    /// Success needs Result exactly "0" and a non-empty orderid. A false return from a missing
    /// orderid or a thrown exception leaves errorMsg as the generic text. Only a non-zero Result is
    /// mapped through GetErrMsg.
    /// </summary>
    public bool parseOrderid(string data, out string errorMsg)
    {
        errorMsg = LanguageManager.getValue(130346);
        string result;
        try
        {
            // Stored before parsing, so the raw reply is kept even when parsing throws.
            orderIdInfo = data;
        	result= string.Empty;
            JsonData root = CParseJsonData.ToJsonData(data);
            result = CParseJsonData.GetString(root, "Result");
            if (!string.IsNullOrEmpty(result) && result.Equals("0"))
            {
                orderid = CParseJsonData.GetString(root, "orderid");
                if (string.IsNullOrEmpty(orderid))
                {
                    return false;
                }
                Appextend = CParseJsonData.GetString(root, "extend");
            }
            else
            {
                int code;
                // An empty or non-numeric Result leaves code at 0, which GetErrMsg maps to the
                // generic message.
                int.TryParse(result, out code);
                errorMsg = GetErrMsg(code);
                return false;
            }

            productId = CParseJsonData.GetString(root, "Wareid");

            // 解析Extend数据
            parseExtend(root);
        }
        catch (Exception err)
        {
            QWDebug.AddError("parseOrderid Error:{0} {1}", data, err.Message);
            return false;
        }

        return true;
    }

    private bool parseExtend(JsonData root)
    {
        // Reset first so a true left by an earlier parse cannot survive this one.
        isWebMode = false;
        if (root.IsNullOrDestroyed())
        {
            return false;
        }
        JsonData item = CParseJsonData.GetJsonData(root, "extend");
        if (item.IsNullOrDestroyed())
        {
            return false;
        }

        // sign and url are read before the data_id check, so they are kept even when web mode is
        // not entered.
        sign = CParseJsonData.GetString(item, "sign");
        webUrl = CParseJsonData.GetString(item, "url");
        string dataId = CParseJsonData.GetString(item, "data_id");
        // Web mode needs data_id "2" and a non-empty url; every other combination leaves isWebMode
        // false.
        if (!dataId.Equals("2"))
        {
            return false;
        }

        if (string.IsNullOrEmpty(webUrl))
        {
            return false;
        }
        isWebMode = true;
        return true;
    }


    /// <summary>
    /// Server refusal codes from -100 to -108, each paired with its own localized message in
    /// GetErrMsg.
    /// </summary>
    private enum payErrCode
    {
        //充值体验时间到
        FORBID_30 = -100,
        //30分钟到2小时被限制充值
        FORBID_120 = -101,
        //3-7天每天充值不超过200元
        FORBID_3_ONE_DAY = -102,
        //超过7天不能充值
        FORBID_NOT_ALLOW_IG = -103,
        //用户只能测试充值3次
        FORBID_ALLOW_ONE_TIME = -104,
        //不允许充值,参数错误
        FORBID_NOT_ALLOW = -105,
        //3-7天每天充值不超过200元
        FORBID_ONE_DAT_200 = -106,
        //设备充值过多
        FORBID_TOO_MANY_DEVICE = -107,
        //用户充值过多
        FORBID_TOO_MANY_USER = -108,
    }

    private string GetErrMsg(int code)
    {
        string strError;
        // The cast accepts any int; values outside the enum, such as 0 or -99, fall to the default
        // branch, while "-104" from the server selects FORBID_ALLOW_ONE_TIME.
        payErrCode errCode = (payErrCode)code;
        switch (errCode)
        {
            case payErrCode.FORBID_30:
                strError = LanguageManager.getValue(150602);
                break;
            case payErrCode.FORBID_120:
                strError = LanguageManager.getValue(150603);
                break;
            case payErrCode.FORBID_3_ONE_DAY:
                strError = LanguageManager.getValue(150604);
                break;
            case payErrCode.FORBID_NOT_ALLOW_IG:
                strError = LanguageManager.getValue(150605);
                break;
            case payErrCode.FORBID_ALLOW_ONE_TIME:
                strError = LanguageManager.getValue(150606);
                break;
            case payErrCode.FORBID_NOT_ALLOW:
                strError = LanguageManager.getValue(150607);
                break;
            case payErrCode.FORBID_ONE_DAT_200:
                strError = LanguageManager.getValue(150608);
                break;
            case payErrCode.FORBID_TOO_MANY_DEVICE:
                strError = LanguageManager.getValue(150615);
                break;
            case payErrCode.FORBID_TOO_MANY_USER:
                strError = LanguageManager.getValue(150616);
                break;
            default:
                strError = LanguageManager.getValue(130346);
                break;
        }

        return strError;
    }

    /// <summary>
    /// True when the value GlobalTool.timeOut derives from the last status stamp exceeds the given
    /// threshold.
    /// </summary>
    public bool isTimeOut(float time)
    {
        float lastTime = GlobalTool.timeOut(_statusTime);
        return  lastTime > time;
    }
}
