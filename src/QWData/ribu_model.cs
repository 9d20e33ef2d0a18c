using System;
using System.Collections.Generic;

namespace QWData
{
    /// <summary>
    /// Client-side state of the mystery shop: goods lists by section, the order to accelerate, and
    /// the timing of verification codes.
    /// </summary>
    public class DataMysteryShop : DataModule<DataMysteryShop>
    {
        /// <summary>
        /// The goods lists stay null until set. Callers read whatever reference was last assigned.
        /// </summary>
        private List<GoodsModel> hotGoodsList;
        public List<GoodsModel> HotGoodsList
        {
            get { return this.hotGoodsList; }
            set { this.hotGoodsList = value; }
        }

        private List<GoodsModel> normalGoodsList;
        public List<GoodsModel> NormalGoodsList
        {
            get { return this.normalGoodsList; }
            set { this.normalGoodsList = value; }
        }

        private List<GoodsModel> mileGoodsList;
        public List<GoodsModel> MileGoodsList
        {
            get { return this.mileGoodsList; }
            set { this.mileGoodsList = value; }
        }

        private string _accelerateOrderId;
        public string AccelerateOrderId
        {
            get { return this._accelerateOrderId; }
            set { this._accelerateOrderId = value; }
        }

        private bool _isCountDown;
        public bool IsCountDown 
        {
            get { return this._isCountDown; }
        }
        private DateTime _reqVerifyCodeTime;
        public DateTime ReqVerifyCodeTime
        {
            get { return this._reqVerifyCodeTime; }
        }

        /// <summary>
        /// 设置下一次获取验证码的时间
        /// </summary>
        public void SetCountDown(bool isEnable)
        {
            this._isCountDown = isEnable;
            this._reqVerifyCodeTime = DateTime.Now;
        }

    }

    /// <summary>
    /// Goods entry. Price and discount are strings, and the times are long timestamps.
    /// </summary>
    public class GoodsModel
    {
        /// <summary>
        /// 物品ID
        /// </summary>
        public string itemId;

        /// <summary>
        /// 物品名
        /// </summary>
        public string itemName;

        /// <summary>
        /// 物品类型
        /// </summary>
        public int itemType;

        /// <summary>
        /// 物品样式类型
        /// </summary>
        public int goodsStyle;

        /// <summary>
        /// 原价
        /// </summary>
        public string price;

        /// <summary>
        /// 折扣
        /// </summary>
        public string discount;

        /// <summary>
        /// 活动开始时间戳
        /// </summary>
        public long startTime;

        /// <summary>
        /// 活动结束时间戳
        /// </summary>
        public long endTime;

        /// <summary>
        /// 总数
        /// </summary>
        public int amount;

        /// <summary>
        /// 已买数量
        /// </summary>
        public int status;

        /// <summary>
        /// 排序顺序
        /// </summary>
        public int postion;

        /// <summary>
        /// 图片url
        /// </summary>
        public string url;

        /// <summary>
        /// 描述
        /// </summary>
        public string description;

        /// <summary>
        /// 兑换积分
        /// </summary>
        public int score;

        /// <summary>
        /// 补货开始时间戳
        /// </summary>
        public long resupplyStartTime;

        /// <summary>
        /// 补货时间戳
        /// </summary>
        public long resupplyTime;

        /// <summary>
        /// 需花费的RMB数量
        /// </summary>
        public int costRmb;

        /// <summary>
        /// 充值活动入口ID
        /// </summary>
        public int rechargeID;

        /// <summary>
        /// Reads one entry of the shop's "shoplist". Keys are the lower-case names the shop server
        /// uses elsewhere: "itemid", "itemname", "desc", "point" for the score, "label" for the
        /// style the list was asked for.
        /// </summary>
        public GoodsModel(LitJson.JsonData data)
        {
            itemId = CParseJsonData.GetString(data, "itemid");
            itemName = CParseJsonData.GetString(data, "itemname");
            itemType = CParseJsonData.GetInt(data, "itemtype");
            goodsStyle = CParseJsonData.GetInt(data, "label");
            price = CParseJsonData.GetString(data, "price");
            discount = CParseJsonData.GetString(data, "discount");
            startTime = CParseJsonData.GetLong(data, "starttime");
            endTime = CParseJsonData.GetLong(data, "endtime");
            amount = CParseJsonData.GetInt(data, "amount");
            status = CParseJsonData.GetInt(data, "status");
            postion = CParseJsonData.GetInt(data, "postion");
            url = CParseJsonData.GetString(data, "url");
            description = CParseJsonData.GetString(data, "desc");
            score = CParseJsonData.GetInt(data, "point");
            resupplyStartTime = CParseJsonData.GetLong(data, "resupplystarttime");
            resupplyTime = CParseJsonData.GetLong(data, "resupplytime");
            costRmb = CParseJsonData.GetInt(data, "costrmb");
            rechargeID = CParseJsonData.GetInt(data, "rechargeid");
        }
    }

    /// <summary>
    /// 兑换信息
    /// </summary>
    public class ExchangeGoods
    {
        /// <summary>
        /// 所购物品ID
        /// </summary>
        public string itemId;
        /// <summary>
        /// 所购物品个数
        /// </summary>
        public uint num;
        /// <summary>
        /// 收货人手机号
        /// </summary>
        public string mobile;
        /// <summary>
        /// 校验码
        /// </summary>
        public string verifyCode;
        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string consignee;
        /// <summary>
        /// 收货人邮编
        /// </summary>
        public string postalCode;
        /// <summary>
        /// 收货人地址
        /// </summary>
        public string address;
    }

    /// <summary>
    /// Order record. orderStatus is a string, so the 0/1/2 states arrive as text.
    /// </summary>
    public class ExchangeOrderInfo
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public uint orderId;
        /// <summary>
        /// 订单中物品的名称
        /// </summary>
        public string orderName;
        /// <summary>
        /// 订单形成时间
        /// </summary>
        public string orderTime;
        /// <summary>
        /// 订单当前状态（0 - 订单已形成，1 - 客服已处理，2 - 已完成）
        /// </summary>
        public string orderStatus;
        /// <summary>
        /// 花费的购物券，为正表示花费的数量，为负表示返还的数量，0表示没有花费
        /// </summary>
        public int ticket;
        /// <summary>
        /// 花费的RMB， RMB &lt; 0 表示返还RMB
        /// </summary>
        public int rmb;
        /// <summary>
        /// 对应充值产品ID
        /// </summary>
        public uint rechargeId;
    }
}
