/*
 * Builds a VIP recharge product entry from one of three sources: a tDictVipRecharge row, a
 * tDictVipRechargeIOS row or a JsonData object. Each public CreateItem overload makes a new
 * instance and runs the matching private Init. It returns null when the type maps to
 * VipRechargeType.None, so callers only get typed items. The table paths fill a subset of fields,
 * while the JSON path also fills vip level, purchase counts and the Field entries. SortByPos and
 * SortByPrice are comparison delegates for ordering item lists ascending.
 */
using LanvoVex;
using ValbeRo;
using LitJson;
using System.Runtime.CompilerServices;

namespace QWData
{
	//vip商品项
	public class VipRechargeItem
	{
		public int rechargeId;		//商品id
		public string name;			//名称
		public int nameKey;
		public int position;		//显示位置
		public string icon;		//图标
		public VipRechargeType type;//商品类型
		public int status;			//商品状态
		public int price;			//价格(单位：元宝)
		public int money;			//价格(单位：元)
		public string giftDaily;	//日礼包
		public int vip;				//支持vip等级
		public string productId;    //产品id
		public string giftExtra;	//额外赠送
		public string discount;	    //折扣
		public int buyNum;			//可购买次数,0不限次数

		//从json格式数据当中解析出来的额外信息
		public int boughtNum;	//已购买次数
		public string field1;
		public string field2;
		public string field3;
		public int field2Key;
		public int itemTypeId;
		public int totalValue;
		public string rebate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SortByPos(VipRechargeItem a, VipRechargeItem b)
		{
			// Three-way comparison on position, ascending: positions 3 and 5 give -1, so a sorts
			// first. Explicit comparisons avoid the int overflow that subtracting extreme values
			// could cause.
			if (a.position == b.position)
			{
				return 0;
			}
			if (a.position < b.position)
			{
				return -1;
			}
			return 1;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SortByPrice(VipRechargeItem a, VipRechargeItem b)
		{
			// Same ordering by price; equal prices return 0, so an unstable sort may leave those
			// items in any relative order.
			if (a.price == b.price)
			{
				return 0;
			}
			if (a.price < b.price)
			{
				return -1;
			}
			return 1;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VipRechargeItem CreateItem(tDictVipRecharge data)
        {
            VipRechargeItem item = new VipRechargeItem();
            // Init fails only when the type resolves to None; the partly built instance is dropped
            // and null returned, so every caller must check for null.
            if (!item.Init(data))
            {
                return null;
            }

            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VipRechargeItem CreateItem(tDictVipRechargeIOS data)
        {
            VipRechargeItem item = new VipRechargeItem();
            if (!item.Init(data))
            {
                return null;
            }

            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VipRechargeItem CreateItem(JsonData data)
        {
            VipRechargeItem item = new VipRechargeItem();
            if (!item.Init(data))
            {
                return null;
            }

            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Init(tDictVipRecharge data)
		{
			// A resolved None, whether from the raw value or the passed fallback, aborts before
			// any other field is written.
			type = GlobalTool.getEnumValue<VipRechargeType>(data.Type, VipRechargeType.None);
			if (VipRechargeType.None == type)
			{
				return false;
			}
			rechargeId = data.Recharge_id;
			// The display name is resolved through LanguageManager here; nameKey stays 0 on this
			// path, while the JSON path keeps both the name string and the key.
			name = LanguageManager.getValue(data.Name_KEY);
			position = data.Pos;
			icon = data.Icon;
			status = data.Label;
			price = data.RMB;
			money = data.MONEY;
			// The row's Gift_daily value is stored in productId; giftDaily itself stays null on
			// table-built items.
			productId = data.Gift_daily;
			giftExtra = data.Gift_extra;
			// Discount is turned into text so all three sources store it as a string.
			discount = data.Discount.ToString();
			buyNum = data.Buy_num;

			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Init(tDictVipRechargeIOS data)
        {
            // Same type check as the non-iOS row; both table Init methods copy the same set of
            // fields.
            type = GlobalTool.getEnumValue<VipRechargeType>(data.Type, VipRechargeType.None);
            if (VipRechargeType.None == type)
            {
                return false;
            }
            rechargeId = data.Recharge_id;
            name = LanguageManager.getValue(data.Name_KEY);
            position = data.Pos;
            icon = data.Icon;
            status = data.Label;
            price = data.RMB;
            money = data.MONEY;
            productId = data.Gift_daily;
            giftExtra = data.Gift_extra;
            discount = data.Discount.ToString();
            buyNum = data.Buy_num;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Init(JsonData data)
		{
			// The JSON path also reads type first and stops on None, leaving every other key
			// unread.
			type = GlobalTool.getEnumValue<VipRechargeType>(CParseJsonData.GetInt(data, "type"), VipRechargeType.None);
			if (VipRechargeType.None == type)
			{
				return false;
			}
			rechargeId = CParseJsonData.GetInt(data, "recharge_id");
			name = CParseJsonData.GetString(data, "name");
			nameKey = CParseJsonData.GetInt(data, "name_key");
			position = CParseJsonData.GetInt(data, "pos");
			icon = CParseJsonData.GetString(data, "icon");
			status = CParseJsonData.GetInt(data, "label");
			price = CParseJsonData.GetInt(data, "rmb");
			money = CParseJsonData.GetInt(data, "money");
			giftDaily = CParseJsonData.GetString(data, "gift_daily");
			giftExtra = CParseJsonData.GetString(data, "gift_extra");
			vip = CParseJsonData.GetInt(data, "vip");
			discount = CParseJsonData.GetString(data, "discount");
			buyNum = CParseJsonData.GetInt(data, "buy_num");
			// boughtNum is only set from JSON; table-built items always report 0 purchases.
			boughtNum = CParseJsonData.GetInt(data, "bought_num");
			field1 = CParseJsonData.GetString(data, "Field1");
			field2 = CParseJsonData.GetString(data, "Field2");
			field2Key = CParseJsonData.GetInt(data, "Field2_Key");
			field3 = CParseJsonData.GetString(data, "Field3");
			itemTypeId = CParseJsonData.GetInt(data, "item_typeid");
			// totalValue comes from the "rmb_worth" key, separate from "rmb", which feeds price.
			totalValue = CParseJsonData.GetInt(data, "rmb_worth");

			return true;
		}
	}

}
