/*
 * Holds one recharge-offer row loaded from a LitJson object: init copies twenty keyed values into
 * private fields, and getter-only properties expose them. Seven values are strings (Name, Icon,
 * Gift_daily, Gift_extra, FIELD1, FIELD2 and FIELD3) and the other thirteen are integers, each
 * bound to the getJsonData overload that matches its field type. The nested ItemDefine enum
 * repeats the twenty keys in the same order as the reads, with Description text equal to what init
 * reads.
 */
using System;
using System.ComponentModel;
using LitJson;

namespace LanvoVex
{
    public class tDictVipRecharge : tDictBase
    {
		#region 属性
		
		/// <summary>
		/// Ordinals follow declaration order from 0 to 19, so Recharge_id is 0, Vip is 16 and
		/// status is 19. Each Description keeps the source casing, such as lower-case item_typeid
		/// and status next to RMB and MONEY.
		/// </summary>
		public enum ItemDefine
		{
			[Description("Recharge_id")]
			Recharge_id,
			[Description("Name")]
			Name,
			[Description("Name_KEY")]
			Name_KEY,
			[Description("Pos")]
			Pos,
			[Description("Icon")]
			Icon,
			[Description("Type")]
			Type,
			[Description("Label")]
			Label,
			[Description("Buy_num")]
			Buy_num,
			[Description("RMB")]
			RMB,
			[Description("MONEY")]
			MONEY,
			[Description("Gift_daily")]
			Gift_daily,
			[Description("Gift_extra")]
			Gift_extra,
			[Description("FIELD1")]
			FIELD1,
			[Description("FIELD2")]
			FIELD2,
			[Description("FIELD2_KEY")]
			FIELD2_KEY,
			[Description("FIELD3")]
			FIELD3,
			[Description("Vip")]
			Vip,
			[Description("Discount")]
			Discount,
			[Description("item_typeid")]
			item_typeid,
			[Description("status")]
			status,
		}
        private int _Recharge_id;
        public int Recharge_id { get { return _Recharge_id; } }
		
        /// <summary>
        /// Name is read as a string from the key Name, while Name_KEY below is a separate integer
        /// key. This class keeps both values and does not derive one from the other.
        /// </summary>
        private string _Name;
        public string Name { get { return _Name; } }
		
        private int _Name_KEY;
        public int Name_KEY { get { return _Name_KEY; } }
		
        private int _Pos;
        public int Pos { get { return _Pos; } }
		
        private string _Icon;
        public string Icon { get { return _Icon; } }
		
        private int _Type;
        public int Type { get { return _Type; } }
		
        private int _Label;
        public int Label { get { return _Label; } }
		
        private int _Buy_num;
        public int Buy_num { get { return _Buy_num; } }
		
        private int _RMB;
        public int RMB { get { return _RMB; } }
		
        private int _MONEY;
        public int MONEY { get { return _MONEY; } }
		
        private string _Gift_daily;
        public string Gift_daily { get { return _Gift_daily; } }
		
        private string _Gift_extra;
        public string Gift_extra { get { return _Gift_extra; } }
		
        private string _FIELD1;
        public string FIELD1 { get { return _FIELD1; } }
		
        /// <summary>
        /// FIELD2 is a string and has an integer FIELD2_KEY beside it, while FIELD1 and FIELD3 have
        /// no _KEY counterpart.
        /// </summary>
        private string _FIELD2;
        public string FIELD2 { get { return _FIELD2; } }
		
        private int _FIELD2_KEY;
        public int FIELD2_KEY { get { return _FIELD2_KEY; } }
		
        private string _FIELD3;
        public string FIELD3 { get { return _FIELD3; } }
		
        private int _Vip;
        public int Vip { get { return _Vip; } }
		
        private int _Discount;
        public int Discount { get { return _Discount; } }
		
        private int _item_typeid;
        public int item_typeid { get { return _item_typeid; } }
		
        private int _status;
        public int status { get { return _status; } }

        #endregion

        #region 函数
		
        /// <summary>
        /// Each key string is written out literally rather than taken from ItemDefine, so renaming
        /// a key in the data means changing both this read and the enum's Description. A repeated
        /// call overwrites every field with values from the new object.
        /// </summary>
        public override void init(JsonData data)
        {
			CParseJsonData.getJsonData(data, "Recharge_id", out _Recharge_id);
			CParseJsonData.getJsonData(data, "Name", out _Name);
			CParseJsonData.getJsonData(data, "Name_KEY", out _Name_KEY);
			CParseJsonData.getJsonData(data, "Pos", out _Pos);
			CParseJsonData.getJsonData(data, "Icon", out _Icon);
			CParseJsonData.getJsonData(data, "Type", out _Type);
			CParseJsonData.getJsonData(data, "Label", out _Label);
			CParseJsonData.getJsonData(data, "Buy_num", out _Buy_num);
			CParseJsonData.getJsonData(data, "RMB", out _RMB);
			CParseJsonData.getJsonData(data, "MONEY", out _MONEY);
			CParseJsonData.getJsonData(data, "Gift_daily", out _Gift_daily);
			CParseJsonData.getJsonData(data, "Gift_extra", out _Gift_extra);
			CParseJsonData.getJsonData(data, "FIELD1", out _FIELD1);
			CParseJsonData.getJsonData(data, "FIELD2", out _FIELD2);
			CParseJsonData.getJsonData(data, "FIELD2_KEY", out _FIELD2_KEY);
			CParseJsonData.getJsonData(data, "FIELD3", out _FIELD3);
			CParseJsonData.getJsonData(data, "Vip", out _Vip);
			CParseJsonData.getJsonData(data, "Discount", out _Discount);
			CParseJsonData.getJsonData(data, "item_typeid", out _item_typeid);
			// status is read last, matching its place as the final ItemDefine member at ordinal
			// 19. The enum, the fields and these reads stay aligned only while they are kept in
			// the same order.
			CParseJsonData.getJsonData(data, "status", out _status);
		}
        #endregion
    }
}
