using System.Collections.Generic;
using FishStructs;
using QWData;
using LanvoVex;

namespace ValbeRo
{
    /// <summary>
    /// 管理器
    /// </summary>
    public interface IMysteryShopManager
    {
        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <returns></returns>
        long GetNowServerTime();

        /// <summary>
        /// 请求商品列表
        /// </summary>
        /// <param name="style">获取的商品类型， 普通商品和热门商品</param>
        /// <returns></returns>
        bool ReqGoodsList(GoodsStyle style);

        /// <summary>
        /// 请求商品详情
        /// </summary>
        /// <param name="itemId">礼品Id</param>
        /// <returns></returns>
        bool ReqGoodsDescription(string itemId);

        /// <summary>
        /// 兑换研制
        /// </summary>
        /// <param name="itemId">商品Id列表</param>
        /// <param name="buyCount">兑换数量</param>
        /// <returns></returns>
        bool ExchangeCheck(string itemId, uint buyCount = 1);

        /// <summary>
        /// 请求验证码
        /// </summary>
        /// <param name="phoneNum">请求验证码的手机号</param>
        void ReqVerifyCode(string phoneNum);

        /// <summary>
        /// 兑换物品
        /// </summary>
        /// <param name="order">兑奖订单信息</param>
        /// <param name="goodsModel">商品详细信息</param>
        bool ExchangeGoods(ExchangeGoods order,GoodsModel goodsModel);

        /// <summary>
        /// 请求补货
        /// </summary>
        /// <param name="itemId">物品Id列表</param>
        bool ReqReplenishment(string itemId);

        /// <summary>
        /// 请求商城公告
        /// </summary>
        bool ReqMysteryShopNotice();

        /// <summary>
        /// 订单列表
        /// </summary>
        List<ExchangeOrderInfo> ExchangeOrderList { get; }
        /// <summary>
        /// 请求订单列表
        /// </summary>
        /// <returns></returns>
        bool ReqGoodsExchangeOrderList();

        /// <summary>
        /// 修改兑奖状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        bool ReqChangeOrderStatus(string orderId, int status);

        /// <summary>
        /// 请求加速
        /// </summary>
        void SendAccelerateOrder();

        /// <summary>
        /// 请求退款
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        bool ReqRefundOrder(string orderId);

        /// <summary>
        /// 取消支付
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        bool ReqCancelPay(string orderId);
    }
    
}
