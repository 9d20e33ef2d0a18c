/*
 * Holds one row with seven columns, each read through a get-only property. _GROUP_ID,
 * _ITEM_TYPEID, _ITEM_NUM, _FIELD1 and _FIELD2 are ints, and _FIELD3 and _FIELD4 are strings. A
 * nested ItemDefine enum names the same seven columns in field order, each with a Description
 * equal to its name. The class only stores and returns values, which stay at 0 or null until
 * assigned.
 */
namespace LanvoVex
{
    using LitJson;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class tDictItemGroup : tDictBase
    {
        private int _GROUP_ID;
        private int _ITEM_TYPEID;
        private int _ITEM_NUM;
        private int _FIELD1;
        private int _FIELD2;
        /// <summary>
        /// _FIELD3 and _FIELD4 are strings, so unlike _FIELD1 and _FIELD2 they default to null, not
        /// 0.
        /// </summary>
        private string _FIELD3;
        private string _FIELD4;

        /// <summary>
        /// The getters are sorted by name, so their order says nothing about column order. The enum
        /// below holds that order.
        /// </summary>
        public int FIELD1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FIELD1;
            }
        }

        public int FIELD2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FIELD2;
            }
        }

        public string FIELD3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FIELD3;
            }
        }

        public string FIELD4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FIELD4;
            }
        }

        public int GROUP_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GROUP_ID;
            }
        }

        public int ITEM_NUM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_NUM;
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

        /// <summary>
        /// GROUP_ID is 0 and FIELD4 is 6, following the field order above.
        /// </summary>
        public enum ItemDefine
        {
            [Description("GROUP_ID")]
            GROUP_ID,
            [Description("ITEM_TYPEID")]
            ITEM_TYPEID,
            [Description("ITEM_NUM")]
            ITEM_NUM,
            [Description("FIELD1")]
            FIELD1,
            [Description("FIELD2")]
            FIELD2,
            [Description("FIELD3")]
            FIELD3,
            [Description("FIELD4")]
            FIELD4
        }
    }
}
