/*
 * Holds the constants for building web requests: a hash key, the query parameter names, and the
 * paths of the shop, recharge and payment pages.
 */
using ValbeRo;

public static class URLDefine
{
    public const string CONST_MD5_KEY = "YOUR_MD5_KEY";

    /// <summary>
    /// Key names kept as shared strings, so that each request spells them the same way.
    /// </summary>
    public const string CONST_KEY_STR_UIN = "uin";
    public const string CONST_KEY_STR_SOURCE = "source";
    public const string CONST_KEY_STR_CHANNEL = "channel";
    public const string CONST_KEY_STR_VERSION = "version";
    public const string CONST_KEY_STR_LANGUAGE = "language";
    public const string CONST_KEY_STR_MD5 = "md5";
    public const string CONST_KEY_STR_SIGN = "sign";
    public const string CONST_KEY_STR_GAME_VERSION = "game_version";


    /// <summary>
    /// Each path starts with a slash and has no host, so a base address must be put in front before
    /// use.
    /// </summary>
    public const string CONST_GOODS_LIST_URL = "/shop/shop_list.aspx";
    public const string CONST_GOODS_DESC_URL = "/shop/item_desc.aspx";
    public const string CONST_GOODS_EXCHANGE_CHECK_URL = "/shop/exchange_check.aspx";
    public const string CONST_GOODS_BUY_URL = "/shop/buy_item.aspx";
    public const string CONST_GOODS_REPLENISHMENT_URL = "/shop/resupply.aspx";
    /// <summary>
    /// Unlike its neighbours this is a static field, not a const, so it can be reassigned at run
    /// time.
    /// </summary>
    public static string CONST_GOODS_EXCHANGE_ORDER_LIST_URL = "/shop/queryorder.aspx";

    //--神秘商店
    public const string CONST_MYSTERY_SHOP_NOTICE_URL = "/shop/notice.aspx";

    //--商品类型--
    public const string CONST_RECHARGE_ITEM_LIST_URL = "/rechargeitem/list.aspx";
    public const string CONST_PAY_GETORDERID_URL = "/payorder/result.aspx";
    /// <summary>
    /// Only this callback path sits at the site root rather than under a subfolder.
    /// </summary>
    public const string CONST_PAY_CALLBACK_URL = "/applepay.aspx";
    public const string CONST_CHANGE_ORDER_STATUS_URL = "/shop/operateorder.aspx";
    public const string CONST_REFUND_ORDER_URL = "/shop/exchange_coin.aspx";
    public const string CONST_CANCEL_PAY_URL = "/shop/cancel_pay.aspx";
}
