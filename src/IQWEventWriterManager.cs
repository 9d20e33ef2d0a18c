using FishStructs;
using QWData;

/// <summary>
/// Payment-flow steps for event logging, starting at Open = 0; later values follow in order.
/// </summary>
public enum QWEventWriterPayStep
{
    Open = 0,
    ReqOrder,
    OrderResult,
    OnPay,
    OnPayResult
}

/// <summary>
/// Mystery-shop steps for event logging, listed in order.
/// </summary>
public enum QWEventWriterMysteryshopStep
{
    Open = 0,
    ReqOrder,
    OrderResult
}

/// <summary>
/// Outcome of a logged step: 0 is Failed, 1 is Succ, 2 is Cancel.
/// </summary>
public enum QWEventWriterResult
{
    Failed = 0,
    Succ,
    Cancel
}

/// <summary>
/// Reasons a payment can fail, with Unkown = 0 as the default.
/// </summary>
public enum PayFailedType
{
    Unkown = 0,
    Check,
    TimeOut,
    Sdk,
    TypeSdk,
    IOSTransaction
}

/// <summary>
/// Writes login, binding, payment, exchange and disconnect events. The payment calls follow
/// QWEventWriterPayStep order.
/// </summary>
public interface IQWEventWriterManager
{
    /// <summary>
    /// 登录结果
    /// </summary>
    /// <param name="uin">UIN</param>
    /// <param name="account">账号</param>
    /// <param name="status">结果</param>
    void onLoginResult(string uin, string account, QWEventWriterResult status);

    /// <summary>
    /// 绑定手机
    /// </summary>
    /// <param name="phone">手机号</param>
    void onBindPhone(string phone);

    /// <summary>
    /// 充值流程第一步
    /// </summary>
    void onPayStepOpen();

    /// <summary>
    /// 充值流程第二步 - 请求订单
    /// </summary>
    /// <param name="payItem">支付的档位</param>
    void onPayStepReqOrder(PayItem payItem);

    /// <summary>
    /// 请求的结果
    /// </summary>
    /// <param name="payItem"></param>
    /// <param name="result">成功/失败/取消</param>
    /// <param name="reason">原因</param>
    void onPayStepOrderResult(PayItem payItem, QWEventWriterResult result, string reason);

    /// <summary>
    /// 充值流程第三步 - 执行充值
    /// </summary>
    /// <param name="payItem"></param>
    void onPayStepOnPay(PayItem payItem);

    /// <summary>
    /// 请求的结果
    /// </summary>
    /// <param name="payItem"></param>
    /// <param name="result">成功/失败/取消</param>
    /// <param name="reason">原因</param>
    void onPaySteOnPayResult(PayItem payItem, QWEventWriterResult result, string reason);

    /// <summary>
    /// 神秘商店第一步 - 打开界面
    /// </summary>
    void onMysteryShopStepOpen();

    /// <summary>
    /// 兑换
    /// </summary>
    /// <param name="good"></param>
    void reqExchange(GoodsModel good);
    /// <summary>
    /// Result of an exchange, logged after reqExchange together with a reason.
    /// </summary>
    void exchangeResult(GoodsModel good, QWEventWriterResult result, string reason);

    /// <summary>
    /// 断线
    /// </summary>
    /// <param name="error">错误代码</param>
    void onDisconnect(string error);
}
