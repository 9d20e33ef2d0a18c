/*
 * Holds one row of VIP gift configuration: init reads five integer keys from a LitJson object into
 * private fields, and getter-only properties expose them. The nested ItemDefine enum names the
 * same five keys, and each Description matches the string that init passes.
 */
using System.ComponentModel;
using LitJson;

namespace LanvoVex
{
    public class tDictVipGift : tDictBase
    {
		#region 属性
		
		public enum ItemDefine
		{
			[Description("VIP")]
			VIP,
			[Description("ITEM_TYPEID")]
			ITEM_TYPEID,
			[Description("CURRENCY")]
			CURRENCY,
			[Description("PRICE")]
			PRICE,
			[Description("DISCOUNT")]
			DISCOUNT,
		}
		
        private int _VIP;
        public int VIP { get { return _VIP; } }
		
        private int _ITEM_TYPEID;
        public int ITEM_TYPEID { get { return _ITEM_TYPEID; } }
		
        private int _CURRENCY;
        public int CURRENCY { get { return _CURRENCY; } }
		
        private int _PRICE;
        public int PRICE { get { return _PRICE; } }
		
        private int _DISCOUNT;
        public int DISCOUNT { get { return _DISCOUNT; } }

        #endregion

        #region 函数
		
        /// <summary>
        /// Reads the keys in ItemDefine order, with VIP as 0 through DISCOUNT as 4. A second call
        /// replaces all five values.
        /// </summary>
        public override void init(JsonData data)
        {
			CParseJsonData.getJsonData(data, "VIP", out _VIP);
			CParseJsonData.getJsonData(data, "ITEM_TYPEID", out _ITEM_TYPEID);
			CParseJsonData.getJsonData( data, "CURRENCY", out _CURRENCY );
			CParseJsonData.getJsonData( data, "PRICE", out _PRICE );
			CParseJsonData.getJsonData( data, "DISCOUNT", out _DISCOUNT );
		}
        #endregion
    }
}
