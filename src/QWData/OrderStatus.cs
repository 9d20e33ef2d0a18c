using FishStructs;
using ValbeRo;

namespace QWData
{
    /// <summary>
    /// Exchange order states given by the server value.
    /// </summary>
    public enum OrderStatus
    {
        InAcceptance = 0,//待受理
        InDelivery = 1, //配送中
        Finish = 2,//已完成
        OutOfStock = 3,//断货
        InRobGoods = 4,//待抢货
        InSpeedUp = 5,//加速中
        UnPay = 6,//未付款
        CancelPay = 7,//取消付款
        PaySucc = 8,//付款成功
    }
}
