using FishStructs;
using QWData;

namespace ValbeRo
{
    /// <summary>
    /// Entry point for payments and for jumping to the recharge screens; each call returns whether
    /// it went ahead.
    /// </summary>
    public interface IPaymentManger
    {
        /// <summary>
        /// 发起支付
        /// </summary>
        /// <param name="rechargeItem"></param>
        bool pay(RechargeItem rechargeItem);

        /// <summary>
        /// 跳转到经典的充值界面
        /// </summary>
        /// <returns></returns>
        bool GoChargeGuide();

        /// <summary>
        /// 跳转到财神送福的充值界面
        /// </summary>
        /// <returns></returns>
        bool GoCharge();

        /// <summary>
        /// 支付减钻
        /// </summary>
        /// <param name="rechargeItem"></param>
        /// <returns></returns>
        bool pay(RechargeItem rechargeItem, PayOnSuccCallback func);
    }
}
