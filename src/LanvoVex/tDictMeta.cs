/*
 * Holds one row of five columns in _PROJ_ID, _PROJ_NAME, _ITEM_KEY, _ITEM_VALUE and _NOTE, each
 * exposed through a get-only property. A nested ItemDefine enum repeats the names in field order.
 * The class adds no methods, so it converts and checks nothing.
 */
namespace LanvoVex
{
    using LitJson;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class tDictMeta : tDictBase
    {
        private int _PROJ_ID;
        private string _PROJ_NAME;
        private int _ITEM_KEY;
        /// <summary>
        /// _ITEM_KEY is an int and _ITEM_VALUE is a string. The class keeps each in its own type
        /// and converts neither.
        /// </summary>
        private string _ITEM_VALUE;
        private string _NOTE;

        public int ITEM_KEY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_KEY;
            }
        }

        public string ITEM_VALUE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_VALUE;
            }
        }

        public string NOTE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NOTE;
            }
        }

        public int PROJ_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PROJ_ID;
            }
        }

        public string PROJ_NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PROJ_NAME;
            }
        }

        /// <summary>
        /// PROJ_ID is 0 and NOTE is 4, in the same order as the fields.
        /// </summary>
        public enum ItemDefine
        {
            [Description("PROJ_ID")]
            PROJ_ID,
            [Description("PROJ_NAME")]
            PROJ_NAME,
            [Description("ITEM_KEY")]
            ITEM_KEY,
            [Description("ITEM_VALUE")]
            ITEM_VALUE,
            [Description("NOTE")]
            NOTE
        }
    }
}
