/*
 * Row types for JSON tables: each class keeps private fields behind read-only properties and fills
 * them in init from one JsonData row, with one CParseJsonData.getJsonData call per column. Most
 * classes also carry an ItemDefine enum whose Description strings match both the property names
 * and the JSON keys. A value of such an enum can therefore name the property that
 * DictDictBase.initList finds by reflection and converts into the row's uint key. The column's
 * type then decides how that key is derived, as the notes on each class show.
 */
using System;
using System.ComponentModel;
using LitJson;
using ValbeRo;


namespace LanvoVex
{
	/// <summary>
	/// IOS内购数据结构
	/// </summary>
	public class tDictVipRechargeIOS : tDictBase     
	{
	    /// <summary>
	    /// Each Description matches a property name of this class, such as Recharge_id; passing
	    /// ItemDefine.Recharge_id to initList keys the table by the int Recharge_id converted to
	    /// uint, so 1001 becomes key 1001 and a negative id throws.
	    /// </summary>
	    public enum ItemDefine
	    {
	        [Description("Recharge_id")]
	        Recharge_id	= 0 ,
	        [Description("Name")]
	        Name	= 1 ,
	        [Description("Name_KEY")]
	        Name_KEY	= 2 ,
	        [Description("Pos")]
	        Pos	= 3 ,
	        [Description("Icon")]
	        Icon	= 4 ,
	        [Description("Type")]
	        Type	= 5 ,
	        [Description("Label")]
	        Label	= 6 ,
	        [Description("Buy_num")]
	        Buy_num	= 7 ,
	        [Description("RMB")]
	        RMB	= 8 ,
	        [Description("MONEY")]
	        MONEY	= 9 ,
	        [Description("Gift_daily")]
	        Gift_daily	= 10 ,
	        [Description("Gift_extra")]
	        Gift_extra	= 11 ,
	        [Description("PRODUCT_ID")]
	        PRODUCT_ID	= 12 ,
	        [Description("FIELD2")]
	        FIELD2	= 13 ,
	        [Description("FIELD2_KEY")]
	        FIELD2_KEY	= 14 ,
	        [Description("FIELD3")]
	        FIELD3	= 15 ,
	        [Description("Vip")]
	        Vip	= 16 ,
	        [Description("Discount")]
	        Discount	= 17 ,
            [Description("Product")]
            Product = 18,
            [Description("item_typeid")]
            item_typeid = 19,
            [Description("status")]
            status = 20,
	    }

	    /// <summary>
	    /// Written only by init; the getters below just return them, so a row keeps its values
	    /// after loading unless init runs again.
	    /// </summary>
	    private int _Recharge_id;
		private string _Name;
		private int _Name_KEY;
		private int _Pos;
		private string _Icon;
		private int _Type;
		private int _Label;
		private int _Buy_num;
		private int _RMB;
		private int _MONEY;
		private string _Gift_daily;
		private string _Gift_extra;
		/// <summary>
		/// PRODUCT_ID is a string while Product is an int; they are read from separate JSON keys
		/// and are kept apart.
		/// </summary>
		private string _PRODUCT_ID;
		private string _FIELD2;
		private int _FIELD2_KEY;
		private string _FIELD3;
		private int _Vip;
		private int _Discount;
        private int _Product;
        private int _item_typeid;
        private int _status;
		
		public int Recharge_id
		{
			get
			{
				return _Recharge_id;
			}
		}
		public string Name
		{
			get
			{
				return _Name;
			}
		}
		public int Name_KEY
		{
			get
			{
				return _Name_KEY;
			}
		}
		public int Pos
		{
			get
			{
				return _Pos;
			}
		}
		public string Icon
		{
			get
			{
				return _Icon;
			}
		}
		public int Type
		{
			get
			{
				return _Type;
			}
		}
		public int Label
		{
			get
			{
				return _Label;
			}
		}
		public int Buy_num
		{
			get
			{
				return _Buy_num;
			}
		}
		public int RMB
		{
			get
			{
				return _RMB;
			}
		}
		public int MONEY
		{
			get
			{
				return _MONEY;
			}
		}
		public string Gift_daily
		{
			get
			{
				return _Gift_daily;
			}
		}
		public string Gift_extra
		{
			get
			{
				return _Gift_extra;
			}
		}
		public string PRODUCT_ID
		{
			get
			{
				return _PRODUCT_ID;
			}
		}
		public string FIELD2
		{
			get
			{
				return _FIELD2;
			}
		}
		public int FIELD2_KEY
		{
			get
			{
				return _FIELD2_KEY;
			}
		}
		public string FIELD3
		{
			get
			{
				return _FIELD3;
			}
		}
		public int Vip
		{
			get
			{
				return _Vip;
			}
		}
		public int Discount
		{
			get
			{
				return _Discount;
			}
        }
        public int Product
        {
            get
            {
                return _Product;
            }
        }
        public int item_typeid
        {
            get
            {
                return _item_typeid;
            }
        }
        public int status
        {
            get
            {
                return _status;
            }
        }
        /// <summary>
        /// The key strings repeat the ItemDefine descriptions; renaming a column means changing the
        /// key here, the field, the property and the Description together, or the enum may name a
        /// property that no longer matches the column.
        /// </summary>
        public override void init(JsonData data)
		{
			CParseJsonData.getJsonData( data, "Recharge_id", out _Recharge_id );
			CParseJsonData.getJsonData( data, "Name", out _Name );
			CParseJsonData.getJsonData( data, "Name_KEY", out _Name_KEY );
			CParseJsonData.getJsonData( data, "Pos", out _Pos );
			CParseJsonData.getJsonData( data, "Icon", out _Icon );
			CParseJsonData.getJsonData( data, "Type", out _Type );
			CParseJsonData.getJsonData( data, "Label", out _Label );
			CParseJsonData.getJsonData( data, "Buy_num", out _Buy_num );
			CParseJsonData.getJsonData( data, "RMB", out _RMB );
			CParseJsonData.getJsonData( data, "MONEY", out _MONEY );
			CParseJsonData.getJsonData( data, "Gift_daily", out _Gift_daily );
			CParseJsonData.getJsonData( data, "Gift_extra", out _Gift_extra );
			CParseJsonData.getJsonData( data, "PRODUCT_ID", out _PRODUCT_ID );
			CParseJsonData.getJsonData( data, "FIELD2", out _FIELD2 );
			CParseJsonData.getJsonData( data, "FIELD2_KEY", out _FIELD2_KEY );
			CParseJsonData.getJsonData( data, "FIELD3", out _FIELD3 );
			CParseJsonData.getJsonData( data, "Vip", out _Vip );
			CParseJsonData.getJsonData( data, "Discount", out _Discount );
            // These three are read like the rest; their order in this method does not matter,
            // because each call writes a different field from the same row.
            CParseJsonData.getJsonData(data, "Product", out _Product);
            CParseJsonData.getJsonData(data, "item_typeid", out _item_typeid);
            CParseJsonData.getJsonData(data, "status", out _status);
        }
	}

    /// <summary>
    /// 表格语言包类配置到字典
    /// </summary>
    public class tDictLanuageConfig : tDictBase
    {
        /// <summary>
        /// product and type are the int columns; choosing a string column such as dbname as the
        /// initList key sends its text through Convert.ToUInt32, which accepts text like "12" and
        /// throws on text that is not a number.
        /// </summary>
        public enum ItemDefine
        {
            [Description("product")]
            product = 0,
            [Description("dbname")]
            dbname = 1,
            [Description("tablename")]
            tablename = 2,
            [Description("type")]
            type = 3,
            [Description("name")]
            name = 4,
            [Description("filename")]
            filename = 5,
            [Description("column")]
            column = 6,
        }

        /// <summary>
        /// Backing fields for the seven properties below, written only in init.
        /// </summary>
        private int _product;
        private string _dbname;
        private string _tablename;
        private int _type;
        private string _name;
        private string _filename;
        private string _column;

        public int product
        {
            get
            {
                return _product;
            }
        }
        public string dbname
        {
            get
            {
                return _dbname;
            }
        }
        public string tablename
        {
            get
            {
                return _tablename;
            }
        }
        public int type
        {
            get
            {
                return _type;
            }
        }
        public string name
        {
            get
            {
                return _name;
            }
        }
        public string filename
        {
            get
            {
                return _filename;
            }
        }
        public string column
        {
            get
            {
                return _column;
            }
        }

        /// <summary>
        /// Reads the seven columns in enum order; each key equals that column's Description string
        /// and property name.
        /// </summary>
        public override void init(JsonData data)
        {
            CParseJsonData.getJsonData(data, "product", out _product);
            CParseJsonData.getJsonData(data, "dbname", out _dbname);
            CParseJsonData.getJsonData(data, "tablename", out _tablename);
            CParseJsonData.getJsonData(data, "type", out _type);
            CParseJsonData.getJsonData(data, "name", out _name);
            CParseJsonData.getJsonData(data, "filename", out _filename);
            CParseJsonData.getJsonData(data, "column", out _column);
        }
    }

    /// <summary>
    /// Five-column row type; Product and LangId are its int columns, while UIKey, Path and UIText
    /// are strings, so only the two int columns give a key from initList without relying on the
    /// string content being numeric.
    /// </summary>
    public class tDictLanuageTextPathConfig:tDictBase
    {
        public enum ItemDefine
        {
            [Description("Product")]
            Product = 0,
            [Description("UIKey")]
            UIKey = 1,
            [Description("Path")]
            Path = 2,
            [Description("LangId")]
            LangId = 3,
            [Description("UIText")]
            UIText = 4,

        }


        /// <summary>
        /// Backing fields written only in init; the properties below expose them read-only.
        /// </summary>
        private int _Product;
        private string _UIKey;
        private string _Path;
        private int _LangId;
        private string _UIText;
        

        public int Product
        {
            get
            {
                return _Product;
            }
        }
        public string UIKey
        {
            get
            {
                return _UIKey;
            }
        }
        public string Path
        {
            get
            {
                return _Path;
            }
        }
        public int LangId
        {
            get
            {
                return _LangId;
            }
        }
        public string UIText
        {
            get
            {
                return _UIText;
            }
        }
        /// <summary>
        /// Reads the five columns under the same names as the enum descriptions.
        /// </summary>
        public override void init(JsonData data)
        {
            CParseJsonData.getJsonData(data, "Product", out _Product);
            CParseJsonData.getJsonData(data, "UIKey", out _UIKey);
            // Path is stored as the raw string; nothing in this class checks or changes it.
            CParseJsonData.getJsonData(data, "Path", out _Path);
            CParseJsonData.getJsonData(data, "LangId", out _LangId);
            CParseJsonData.getJsonData(data, "UIText", out _UIText);
        }
    }

	/// <summary>
	/// 处理特突突效数据结构
	/// </summary>
	public class tDictFishEx : tDictBase     
	{
	    /// <summary>
	    /// TypeID is the only int column; keying initList by ItemDefine.TypeID gives one row per
	    /// TypeID value, a later duplicate replacing the earlier one.
	    /// </summary>
	    public enum ItemDefine
	    {
            [Description("TypeID")]
	        TypeID	= 0 ,
            [Description("ScoreEffect")]
	        ScoreEffect	= 1 ,
	        [Description("CoinEffect")]
	        CoinEffect	= 2 ,
            [Description("Effect1")]
	        Effect1	= 3 ,
            [Description("ScoreSound")]
	        ScoreSound	= 4 ,
            [Description("CoinSound")]
	        CoinSound	= 5 ,
            [Description("Sound1")]
	        Sound1	= 6 ,
            [Description("Sound2")]
	        Sound2	= 7 ,
	    }

        private int _TypeID;
        private string _ScoreEffect;
		private string _CoinEffect;
		private string _Effect1;
        private string _ScoreSound;
		private string _CoinSound;
		private string _Sound1;
        private string _Sound2;
		
		public int TypeID
		{
			get
			{
				return _TypeID;
			}
		}
		public string ScoreEffect
		{
			get
			{
				return _ScoreEffect;
			}
		}
		public string CoinEffect
		{
			get
			{
				return _CoinEffect;
			}
        }
        public string Effect1
        {
            get
            {
                return _Effect1;
            }
        }
        public string ScoreSound
        {
            get
            {
                return _ScoreSound;
            }
        }
        public string CoinSound
        {
            get
            {
                return _CoinSound;
            }
        }
        public string Sound1
        {
            get
            {
                return _Sound1;
            }
        }
        public string Sound2
        {
            get
            {
                return _Sound2;
            }
        }
        /// <summary>
        /// Reads eight columns; each key is the same string as the matching ItemDefine description.
        /// </summary>
        public override void init(JsonData data)
		{
            CParseJsonData.getJsonData(data, "TypeID", out _TypeID);
            CParseJsonData.getJsonData(data, "ScoreEffect", out _ScoreEffect);
			CParseJsonData.getJsonData( data, "CoinEffect", out _CoinEffect );
            CParseJsonData.getJsonData(data, "Effect1", out _Effect1);
            CParseJsonData.getJsonData(data, "ScoreSound", out _ScoreSound);
            CParseJsonData.getJsonData(data, "CoinSound", out _CoinSound);
            CParseJsonData.getJsonData(data, "Sound1", out _Sound1);
            CParseJsonData.getJsonData(data, "Sound2", out _Sound2);
        }
	}

	/// <summary>
	/// 场景的突突组数据结构
	/// </summary>
	public class tDictSceneShoal : tDictBase     
	{
	    /// <summary>
	    /// If initList were keyed by SceneID, rows sharing a scene would overwrite each other,
	    /// since that dictionary holds one row per id; ShoalID has the same limit.
	    /// </summary>
	    public enum ItemDefine
	    {
	        [Description("SceneID")]
	        SceneID             = 0 ,
	        [Description("ShoalID")]
	        ShoalID	            = 1 ,
	        [Description("Delay")]
	        Delay               = 2 ,
	        [Description("PerSpeed")]
	        PerSpeed            = 3 ,
	        [Description("Formation")]
	        Formation           = 4 ,
	    }

		private int _SceneID;
		private int _ShoalID;
		/// <summary>
		/// Delay and PerSpeed are floats, read through the float overload of getJsonData; as an
		/// initList key, Convert.ToUInt32 would round such a value to the nearest integer with ties
		/// to even, so 2.5 gives 2 and 3.5 gives 4.
		/// </summary>
		private float _Delay;
		private float _PerSpeed;
		private string _Formation;
		
		public int SceneID
		{
			get
			{
				return _SceneID;
			}
		}
		public int ShoalID
		{
			get
			{
				return _ShoalID;
			}
		}
		public float Delay
		{
			get
			{
				return _Delay;
			}
		}
		public float PerSpeed
		{
			get
			{
				return _PerSpeed;
			}
		}
		public string Formation
		{
			get
			{
				return _Formation;
			}
		}
		
		/// <summary>
		/// Formation is kept as the raw string from the row; no parsing of it happens here.
		/// </summary>
		public override void init(JsonData data)
		{
			CParseJsonData.getJsonData( data, "SceneID", out _SceneID );
			CParseJsonData.getJsonData( data, "ShoalID", out _ShoalID );
			CParseJsonData.getJsonData( data, "Delay", out _Delay );
			CParseJsonData.getJsonData( data, "PerSpeed", out _PerSpeed );
			CParseJsonData.getJsonData( data, "Formation", out _Formation );
		}
	}


    /// <summary>
    /// Two-column row type with no ItemDefine enum; its public names ID and Note differ in case
    /// from the JSON keys id and note read in init.
    /// </summary>
    public class tDictAgreement:tDictBase    {
	    private int _id;
	    private string _note;
	
		
		
		/// <summary>
		/// Public parameterless constructor, which DictDictBase requires of T through its new()
		/// constraint.
		/// </summary>
		public tDictAgreement() {}
		
	    public int ID
		{
			get
			{
				return _id;
			}
		}
	    public string Note
		{
			get
			{
				return _note;
			}
		}	
	
		/// <summary>
		/// With no enum here, a key lookup through initList would need an Enum whose description is
		/// "ID", since Type.GetProperty matches the property name case-sensitively and not the JSON
		/// key "id".
		/// </summary>
		public override void init(JsonData data)
		{
			CParseJsonData.getJsonData( data, "id", out _id );
			CParseJsonData.getJsonData( data, "note", out _note );
		}
	}
	
}
