/*
 * Holds one row of a second shop table with the same fourteen columns, field types and parse order
 * as tDictShop. init hands a LitJson row to CParseJsonData.getJsonData once per key, and each call
 * fills a private field through out. Read-only getters expose the results, so the object keeps the
 * values from the latest init and shows 0 or "" before the first one. ItemDefine lists the columns
 * with Description strings that spell out the same keys init uses.
 */
using UnityEngine;
using LitJson;
using System.ComponentModel;

namespace LanvoVex
{
    //苹果商城2
    public class tDictShopIOS : tDictBase
    {
        //字典结构
        public enum ItemDefine
        {
            /// <summary>
            /// Enum members run from 0 for shopkey up to 13 for flag, in the same sequence as the
            /// reads in init; adding a column needs a member, a field, a getter and a read kept in
            /// step.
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
            /// <summary>
            /// GIVE_DESCRIBE holds text while the GIVE_DESCRIBE_KEY column after it is numeric, so
            /// the two must not be swapped when the table changes.
            /// </summary>
            [Description("GIVE_DESCRIBE")]
            GIVE_DESCRIBE,                                                                 // 额外奖励描述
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
        /// Getter only: callers cannot change the key, which is set solely by init.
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
        /// Like tDictShop, TERM is read as a string and left uninterpreted here.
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
        /// PERCENTAGE arrives as text, so a caller wanting a number must convert it.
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
        /// Overrides tDictBase.init. The reads follow the enum order, and because each target is an
        /// out field, a normal return from each call overwrites the previous value, so reusing the
        /// object for another row replaces every column.
        /// </summary>
        public override void init(JsonData data)
        {
            // int-typed keys come first, shopkey through REWARD_COIN, each using the int overload
            // of getJsonData.
            CParseJsonData.getJsonData(data, "shopkey", out _shopkey);
            CParseJsonData.getJsonData(data, "ITEM_TYPEID", out _ITEM_TYPEID);
            CParseJsonData.getJsonData(data, "TYPE", out _TYPE);
            CParseJsonData.getJsonData(data, "POS", out _POS);
            CParseJsonData.getJsonData(data, "ITEM_LABEL", out _ITEM_LABEL);
            CParseJsonData.getJsonData(data, "CURRENCY", out _CURRENCY);
            CParseJsonData.getJsonData(data, "PRICE", out _PRICE);
            CParseJsonData.getJsonData(data, "DISCOUNT", out _DISCOUNT);
            CParseJsonData.getJsonData(data, "REWARD_COIN", out _REWARD_COIN);
            // TERM, GIVE_DESCRIBE and PERCENTAGE use the string overload; GIVE_DESCRIBE_KEY and
            // flag return to int.
            CParseJsonData.getJsonData(data, "TERM", out _TERM);
            CParseJsonData.getJsonData(data, "GIVE_DESCRIBE", out _GIVE_DESCRIBE);
            CParseJsonData.getJsonData(data, "GIVE_DESCRIBE_KEY", out _GIVE_DESCRIBE_KEY);
            CParseJsonData.getJsonData(data, "PERCENTAGE", out _PERCENTAGE);
            CParseJsonData.getJsonData(data, "flag", out _flag);
        }
    }
}
