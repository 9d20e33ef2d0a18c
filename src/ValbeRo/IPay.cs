/*
 * Single-method payment contract that takes a recharge item and returns nothing.
 */
using QWData;

namespace ValbeRo
{
 /// <summary>
    /// 请求SDK支付的接口
    /// </summary>
    public interface IPay
    {
        void pay(RechargeItem rechargeItem);
    }
}
