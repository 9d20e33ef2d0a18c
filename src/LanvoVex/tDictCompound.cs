/*
 * Holds one row of a dictionary table parsed from a LitJson object: init reads twelve keys into
 * private fields, and get-only properties expose them. ItemDefine names the same twelve columns in
 * init's order, with Description text matching each key. Every value is an int except Name, which
 * is a string. Each getter and init carries MethodImplOptions.NoInlining, which tells the runtime
 * not to inline them, so every property read stays a real method call.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using System.ComponentModel;
using LitJson;
using System.Runtime.CompilerServices;

namespace LanvoVex
{
    // 字典表数据ID得定义
    public class tDictCompound : tDictBase
    {
        /// <summary>
        /// ID is 0 and MtrNum3 is 11. The Description strings keep the exact casing of the keys,
        /// such as Costtype.
        /// </summary>
        public enum ItemDefine
        {
            [Description("ID")]
            ID = 0,
            [Description("ItemID")]
            ItemID,
            [Description("Name")]
            Name,
            [Description("Type")]
            Type,
            [Description("Costtype")]
            Costtype,
            [Description("Price")]
            Price,
            [Description("Material1")]
            Material1,
            [Description("MtrNum1")]
            MtrNum1,
            [Description("Material2")]
            Material2,
            [Description("MtrNum2")]
            MtrNum2,
            [Description("Material3")]
            Material3,
            [Description("MtrNum3")]
            MtrNum3,
            //@add
        }
        //~字典表数据ID得定义

        //字典表数据 start

        private int _ID;
        public int ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _ID; } }

        private int _ItemID;
        public int ItemID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _ItemID; } }

        private string _Name;
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Name; } }

        private int _Type;
        public int Type { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Type; } }

        private int _Costtype;
        public int Costtype { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Costtype; } }

        private int _Price;
        public int Price { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Price; } }

        /// <summary>
        /// The three Material/MtrNum pairs are held as six separate ints rather than a collection.
        /// Adding a fourth pair therefore takes a new enum entry, a new field, a new property and a
        /// new init line.
        /// </summary>
        private int _Material1;
        public int Material1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Material1; } }

        private int _MtrNum1;
        public int MtrNum1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _MtrNum1; } }

        private int _Material2;
        public int Material2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Material2; } }

        private int _MtrNum2;
        public int MtrNum2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _MtrNum2; } }

        private int _Material3;
        public int Material3 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Material3; } }

        private int _MtrNum3;
        public int MtrNum3 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _MtrNum3; } }

        //~字典表数据 end

        //字典表公用部分 更新数据定义 start
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(JsonData data) 
        {
			// Keys are passed exactly as written here. Each out field is assigned by any call that
			// returns normally, so a second init call replaces the whole row. An exception partway
			// through leaves the later fields unchanged.
			CParseJsonData.getJsonData(data, "ID", out _ID);
			CParseJsonData.getJsonData(data, "ItemID", out _ItemID);
			CParseJsonData.getJsonData(data, "Name", out _Name);
			CParseJsonData.getJsonData(data, "Type", out _Type);
			CParseJsonData.getJsonData(data, "Costtype", out _Costtype);
			CParseJsonData.getJsonData(data, "Price", out _Price);
			CParseJsonData.getJsonData(data, "Material1", out _Material1);
			CParseJsonData.getJsonData(data, "MtrNum1", out _MtrNum1);
			CParseJsonData.getJsonData(data, "Material2", out _Material2);
			CParseJsonData.getJsonData(data, "MtrNum2", out _MtrNum2);
			CParseJsonData.getJsonData(data, "Material3", out _Material3);
			CParseJsonData.getJsonData(data, "MtrNum3", out _MtrNum3);
        }
        //~字典表公用部分 更新数据定义 start
	}
}
