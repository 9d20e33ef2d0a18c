/*
 * Holds one row of the shop table as read-only values. init takes a LitJson JsonData row and
 * passes each of fourteen column keys to CParseJsonData.getJsonData, which writes the parsed value
 * into the matching private field through an out parameter. The public getters only return those
 * fields, so a row changes only when init is called; before that they report the 0 and
 * empty-string initializers. The nested ItemDefine enum names the same fourteen columns in the
 * same order, each tagged with a Description string identical to the key that init reads.
 */
using UnityEngine;
using LitJson;
using System.ComponentModel;

namespace LanvoVex
{
    //商城字典
    public class tDictShop : tDictBase
    {
        //字典结构
        public enum ItemDefine
        {
            /// <summary>
            /// Each Description repeats the literal key passed to getJsonData in init, so renaming
            /// a column means editing both places; members count up from 0, so shopkey is 0 and
            /// flag is 13.
            /// </summary>
            [Description("shopkey")]
            shopkey,                                                                                    // 商城键
            [Description("ITEM_TYPEID")]
            ITEM_TYPEID,                                                                              // 商城道具ID
            [Description("TYPE")]
            TYPE,                                                                             // 售卖类型
            [Description("POS")]
            POS,                                                                             // 摆放位置
            [Description("ITEM_LABEL")]
            ITEM_LABEL,                                                                             // 商城标签
            [Description("CURRENCY")]
            CURRENCY,                                                                             // 货币类型
            [Description("PRICE")]
            PRICE,                                                                             // 价格
            [Description("DISCOUNT")]
            DISCOUNT,                                                                      // 折扣
            [Description("REWARD_COIN")]
            REWARD_COIN,                                                                         // 赠送书币
            [Description("TERM")]
            TERM,                                                                  // 明细
            [Description("GIVE_DESCRIBE")]
            GIVE_DESCRIBE,                                                                 // 额外奖励描述
            /// <summary>
            /// GIVE_DESCRIBE_KEY maps to an int field while GIVE_DESCRIBE just above maps to a
            /// string, so the two neighbouring columns are parsed through different getJsonData
            /// overloads.
            /// </summary>
            [Description("GIVE_DESCRIBE_KEY")]
            GIVE_DESCRIBE_KEY,                                                                // 翻译描述
            [Description("PERCENTAGE")]
            PERCENTAGE,                                                                // 比
            [Description("flag")]
            flag                                                                    // 领取标识
        }

        //键值 | 商城键                                                                                    

        private int _shopkey = 0;

        /// <summary>
        /// There is no setter, so this value can only come from init, and it stays 0 until init has
        /// run on a row.
        /// </summary>
        public int shopkey
        {
            get { return _shopkey; }
        }
        //键值 | 商城道具ID                                                                              

        private int _ITEM_TYPEID = 0;

        public int ITEM_TYPEID
        {
            get { return _ITEM_TYPEID; }
        }
        //键值 | 售卖类型                                                                             

        private int _TYPE = 0;

        public int TYPE
        {
            get { return _TYPE; }
        }
        //键值 | 摆放位置                                                                             

        private int _POS = 0;

        public int POS
        {
            get { return _POS; }
        }
        //键值 | 商城标签                                                                             

        private int _ITEM_LABEL = 0;

        public int ITEM_LABEL
        {
            get { return _ITEM_LABEL; }
        }
        //键值 | 货币类型                                                                             

        private int _CURRENCY = 0;

        public int CURRENCY
        {
            get { return _CURRENCY; }
        }
        //键值 | 价格                                                                             

        private int _PRICE = 0;

        public int PRICE
        {
            get { return _PRICE; }
        }
        //键值 | 折扣                                                                      

        private int _DISCOUNT = 0;

        public int DISCOUNT
        {
            get { return _DISCOUNT; }
        }
        //键值 | 赠送书币                                                                         

        private int _REWARD_COIN = 0;

        public int REWARD_COIN
        {
            get { return _REWARD_COIN; }
        }
        //键值 | 明细                                                                  

        private string _TERM = "";

        /// <summary>
        /// TERM is kept as raw text rather than a number, so callers have to interpret whatever it
        /// holds.
        /// </summary>
        public string TERM
        {
            get { return _TERM; }
        }
        //键值 | 额外奖励描述                                                                 

        private string _GIVE_DESCRIBE = "";

        public string GIVE_DESCRIBE
        {
            get { return _GIVE_DESCRIBE; }
        }
        //键值 | 翻译描述                                                                

        private int _GIVE_DESCRIBE_KEY = 0;

        public int GIVE_DESCRIBE_KEY
        {
            get { return _GIVE_DESCRIBE_KEY; }
        }
        //键值 | 比                                                                

        private string _PERCENTAGE = "";

        /// <summary>
        /// PERCENTAGE is stored as a string, so any arithmetic on it needs the caller to parse it
        /// first.
        /// </summary>
        public string PERCENTAGE
        {
            get { return _PERCENTAGE; }
        }
        //键值 | 领取标识                                                                    

        private int _flag = 0;

        public int flag
        {
            get { return _flag; }
        }

        /// <summary>
        /// This overrides the tDictBase hook and reads the keys in enum order. Every field is
        /// passed as out, so each getJsonData call that returns normally replaces that field's
        /// value. Once a later init completes, all fourteen columns come from the new row.
        /// </summary>
        public override void init(JsonData data)
        {
            // The out field's type picks the overload: the first nine keys, through REWARD_COIN,
            // go to int fields.
            CParseJsonData.getJsonData(data, "shopkey", out _shopkey);
            CParseJsonData.getJsonData(data, "ITEM_TYPEID", out _ITEM_TYPEID);
            CParseJsonData.getJsonData(data, "TYPE", out _TYPE);
            CParseJsonData.getJsonData(data, "POS", out _POS);
            CParseJsonData.getJsonData(data, "ITEM_LABEL", out _ITEM_LABEL);
            CParseJsonData.getJsonData(data, "CURRENCY", out _CURRENCY);
            CParseJsonData.getJsonData(data, "PRICE", out _PRICE);
            CParseJsonData.getJsonData(data, "DISCOUNT", out _DISCOUNT);
            CParseJsonData.getJsonData(data, "REWARD_COIN", out _REWARD_COIN);
            // From here the types alternate: TERM and GIVE_DESCRIBE go to strings,
            // GIVE_DESCRIBE_KEY to an int, PERCENTAGE to a string and flag to an int.
            CParseJsonData.getJsonData(data, "TERM", out _TERM);
            CParseJsonData.getJsonData(data, "GIVE_DESCRIBE", out _GIVE_DESCRIBE);
            CParseJsonData.getJsonData(data, "GIVE_DESCRIBE_KEY", out _GIVE_DESCRIBE_KEY);
            CParseJsonData.getJsonData(data, "PERCENTAGE", out _PERCENTAGE);
            CParseJsonData.getJsonData(data, "flag", out _flag);
        }
    }
}
