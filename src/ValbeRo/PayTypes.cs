/*
 * Payment types: channels with explicit ids (3, 24, 45, 46), result and recharge kinds, a success
 * callback that carries the RechargeItem, and a result callback with an object parameter.
 */
using QWData;

namespace ValbeRo
{
    public enum PayChannel
    {
        Type_PayApple = 3,
        Type_PayIPayWeb = 24,
        Type_PayEPay = 45,
        Type_PayMole = 46,
    }

    public enum PayResultType
    {
        Fail,
        Succ,
        Cancel,
    }

    public enum RechargeType
    {
        None,
        Nomarl,
        VipPackage,
        NovicePackage,
    }

    public delegate void PayOnSuccCallback(RechargeItem item);
    public delegate void PayResultFunc(PayResultType type, object param);
}
