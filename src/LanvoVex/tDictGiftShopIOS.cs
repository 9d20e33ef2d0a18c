/*
 * Has the same layout as tDictGiftShop: the same ten keys, the same field types, and the same
 * order, with its own ItemDefine enum. init reads each key from a LitJson object into a private
 * field, and getter-only properties expose the results. TERM is the only string column; the other
 * nine are read through the int overload of getJsonData. Values stay at their defaults, 0 or null,
 * until init is called.
 */
using System.ComponentModel;
using LitJson;
using System.Runtime.CompilerServices;

namespace LanvoVex
{
    public class tDictGiftShopIOS : tDictBase
    {
        /// <summary>
        /// Ordinals 0 to 9 follow the init order. Each Description repeats the JSON key exactly,
        /// including the lower-case shopkey and pos.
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
        /// These fields are written only by init, through out arguments.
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
        /// No setter exists, so callers can read the parsed value but cannot change it.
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
        /// Keys here must stay identical in spelling and case to the ItemDefine descriptions,
        /// because LitJson lookups are case-sensitive. For example, "REWARD_COIN" fills
        /// _REWARD_COIN. Calling init again overwrites every field with values from the new object.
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
