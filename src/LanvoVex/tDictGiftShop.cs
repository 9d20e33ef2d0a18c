/*
 * Represents one gift-shop row loaded from a LitJson object. init fills ten private fields by key,
 * and read-only properties return them. Nine of the columns are integers and only TERM is a
 * string, so every getJsonData call except the last uses the int overload. The ItemDefine enum
 * follows the columns in order, and each Description holds the JSON key, including the lower-case
 * "shopkey" and "pos". Fields stay at 0 or null until init runs.
 */
using System.ComponentModel;
using LitJson;
using System.Runtime.CompilerServices;

namespace LanvoVex
{
    public class tDictGiftShop : tDictBase
    {
        /// <summary>
        /// Member names keep the mixed casing of their keys. Changing the case of shopkey or pos
        /// here without changing the init literals makes the enum and the parsed keys disagree.
        /// Ordinals 0 to 9 follow the order used in init.
        /// </summary>
        public enum ItemDefine
        {
            [Description("shopkey")]
            shopkey = 0,
            [Description("ITEM_TYPEID")]
            ITEM_TYPEID = 1,
            [Description("TYPE")]
            TYPE = 2,
            [Description("pos")]
            pos = 3,
            [Description("ITEM_LABEL")]
            ITEM_LABEL = 4,
            [Description("CURRENCY")]
            CURRENCY = 5,
            [Description("PRICE")]
            PRICE = 6,
            [Description("DISCOUNT")]
            DISCOUNT = 7,
            [Description("REWARD_COIN")]
            REWARD_COIN = 8,
            [Description("TERM")]
            TERM = 9,
        }
        
        
        /// <summary>
        /// Only init writes these fields, since the class has no setters. Each field's type picks
        /// which getJsonData overload reads it.
        /// </summary>
        private int _shopkey;
        
        private int _ITEM_TYPEID;
        
        private int _TYPE;
        
        private int _pos;
        
        private int _ITEM_LABEL;
        
        private int _CURRENCY;
        
        private int _PRICE;
        
        private int _DISCOUNT;
        
        private int _REWARD_COIN;
        
        private string _TERM;
        
        /// <summary>
        /// Read-only accessor. Its value comes only from the "shopkey" entry parsed in init.
        /// </summary>
        public int shopkey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._shopkey;
            }
        }
        
        public int ITEM_TYPEID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_TYPEID;
            }
        }
        
        public int TYPE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TYPE;
            }
        }
        
        public int pos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pos;
            }
        }
        
        public int ITEM_LABEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_LABEL;
            }
        }
        
        public int CURRENCY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CURRENCY;
            }
        }
        
        public int PRICE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PRICE;
            }
        }
        
        public int DISCOUNT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DISCOUNT;
            }
        }
        
        public int REWARD_COIN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._REWARD_COIN;
            }
        }
        
        public string TERM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TERM;
            }
        }
        
        /// <summary>
        /// The key literals are matched exactly as written, so "pos" stays lower case and "PRICE"
        /// stays upper case to find their entries. A second call replaces all ten values with those
        /// from the new object. A row that never reaches init reports 0 for every integer and null
        /// for TERM.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(JsonData data)
        {
            CParseJsonData.getJsonData(data, "shopkey", out this._shopkey);
            CParseJsonData.getJsonData(data, "ITEM_TYPEID", out this._ITEM_TYPEID);
            CParseJsonData.getJsonData(data, "TYPE", out this._TYPE);
            CParseJsonData.getJsonData(data, "pos", out this._pos);
            CParseJsonData.getJsonData(data, "ITEM_LABEL", out this._ITEM_LABEL);
            CParseJsonData.getJsonData(data, "CURRENCY", out this._CURRENCY);
            CParseJsonData.getJsonData(data, "PRICE", out this._PRICE);
            CParseJsonData.getJsonData(data, "DISCOUNT", out this._DISCOUNT);
            CParseJsonData.getJsonData(data, "REWARD_COIN", out this._REWARD_COIN);
            CParseJsonData.getJsonData(data, "TERM", out this._TERM);
        }
    }
}
