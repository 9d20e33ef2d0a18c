/*
 * Holds one row of game and area settings read from a LitJson object. init copies ten named keys
 * into private fields, and read-only properties return those values afterward. The ItemDefine enum
 * lists the same ten columns in the same order, and each Description string matches the JSON key
 * that init reads. The fields have no setters, so init is their only writer; until it runs, number
 * fields read 0 and string fields read null.
 */
using System.ComponentModel;
using LitJson;
using System.Runtime.CompilerServices;

namespace LanvoVex
{
    public class tDictGame : tDictBase
    {
        /// <summary>
        /// Ordinals run 0 to 9 with no gaps, in the same order as the fields and the init calls.
        /// Each Description holds the exact key string used in init. Renaming a member or its
        /// attribute without changing the matching init literal makes the enum and the parser name
        /// different columns.
        /// </summary>
        public enum ItemDefine
        {
            [Description("GAME_ID")]
            GAME_ID = 0,
            [Description("GAME_NAME")]
            GAME_NAME = 1,
            [Description("AREA_ID")]
            AREA_ID = 2,
            [Description("AREA_NAME")]
            AREA_NAME = 3,
            [Description("AREA_FLAGS")]
            AREA_FLAGS = 4,
            [Description("AREA_NOTE")]
            AREA_NOTE = 5,
            [Description("ENABLE")]
            ENABLE = 6,
            [Description("FIELD2")]
            FIELD2 = 7,
            [Description("FIELD3")]
            FIELD3 = 8,
            [Description("FIELD4")]
            FIELD4 = 9,
        }
        
        
        /// <summary>
        /// Only init writes these fields, through out arguments. Int fields go to the int overload
        /// of getJsonData and string fields go to the string overload.
        /// </summary>
        private int _GAME_ID;
        
        private string _GAME_NAME;
        
        private int _AREA_ID;
        
        private string _AREA_NAME;
        
        private int _AREA_FLAGS;
        
        private string _AREA_NOTE;
        
        private int _ENABLE;
        
        private int _FIELD2;
        
        private string _FIELD3;
        
        private string _FIELD4;
        
        /// <summary>
        /// Getter only, so a row keeps the values init gave it unless init is called again.
        /// </summary>
        public int GAME_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GAME_ID;
            }
        }
        
        public string GAME_NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GAME_NAME;
            }
        }
        
        public int AREA_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._AREA_ID;
            }
        }
        
        public string AREA_NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._AREA_NAME;
            }
        }
        
        public int AREA_FLAGS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._AREA_FLAGS;
            }
        }
        
        public string AREA_NOTE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._AREA_NOTE;
            }
        }
        
        public int ENABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ENABLE;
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
        
        /// <summary>
        /// Each field is passed as an out argument, so the called helper has to assign it on every
        /// call. Calling init a second time overwrites all ten fields with values from the new
        /// object. LitJson matches keys by case, so a literal here must equal the key exactly. For
        /// example, "AREA_FLAGS" fills _AREA_FLAGS, which the AREA_FLAGS property then returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(JsonData data)
        {
            CParseJsonData.getJsonData(data, "GAME_ID", out this._GAME_ID);
            CParseJsonData.getJsonData(data, "GAME_NAME", out this._GAME_NAME);
            CParseJsonData.getJsonData(data, "AREA_ID", out this._AREA_ID);
            CParseJsonData.getJsonData(data, "AREA_NAME", out this._AREA_NAME);
            CParseJsonData.getJsonData(data, "AREA_FLAGS", out this._AREA_FLAGS);
            CParseJsonData.getJsonData(data, "AREA_NOTE", out this._AREA_NOTE);
            CParseJsonData.getJsonData(data, "ENABLE", out this._ENABLE);
            CParseJsonData.getJsonData(data, "FIELD2", out this._FIELD2);
            CParseJsonData.getJsonData(data, "FIELD3", out this._FIELD3);
            CParseJsonData.getJsonData(data, "FIELD4", out this._FIELD4);
        }
    }
}
