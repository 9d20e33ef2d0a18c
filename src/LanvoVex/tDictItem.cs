/*
 * Holds one row of item data in 31 private fields, each with a public get-only property, plus a
 * nested enum that lists the same 31 column names in field order. The class derives from tDictBase
 * and adds no methods of its own. Nothing in it parses or changes the values, so callers can only
 * read them. Until the fields are assigned, every int property returns 0 and every string property
 * returns null, the C# defaults for fields.
 */
namespace LanvoVex
{
    using LitJson;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The class declares no constructor, so the compiler supplies a parameterless one that calls
    /// tDictBase's parameterless constructor. Anything beyond the fields, getters and enum comes
    /// from tDictBase.
    /// </summary>
    public class tDictItem : tDictBase
    {
        /// <summary>
        /// The fields are declared in the same order as the ItemDefine members.
        /// ItemDefine.ITEM_TYPEID (0) lines up with this first field, and ItemDefine.VOICE_RESID
        /// (30) lines up with _VOICE_RESID, the last.
        /// </summary>
        private int _ITEM_TYPEID;
        /// <summary>
        /// Five of the 31 fields are strings: _NAME, _NOTE, _SCENES, _FUNC_PTR and _PNG_RESID. They
        /// default to null rather than 0, so readers of their properties must allow for null.
        /// </summary>
        private string _NAME;
        /// <summary>
        /// _NAME_KEY and _NOTE_KEY are plain ints stored beside _NAME and _NOTE. Nothing in this
        /// class links a key to its string, so each one is read on its own.
        /// </summary>
        private int _NAME_KEY;
        private string _NOTE;
        private int _NOTE_KEY;
        private int _ITEM_CLASS;
        private int _ITEM_PARAM_0;
        private int _ITEM_PARAM_1;
        private int _LEVEL;
        private int _QUALITY;
        private int _RECYCLABLE;
        private int _RECYCLING_PRICE;
        private int _MARKETING;
        private int _MARKETING_PRICE;
        private int _ITEM_MENU;
        private string _SCENES;
        private int _USER_LEVEL;
        private int _COMPOSIT_COUNT;
        private int _ABANDONED;
        private int _ASSEMBLE_ID;
        private int _PACKAGE_ID;
        private int _DECOMPOSE_ID;
        /// <summary>
        /// _FUNC_PTR holds a string that the class only stores and returns. Nothing here calls
        /// anything through it.
        /// </summary>
        private string _FUNC_PTR;
        private int _COOLDOWN_TIME;
        private int _MAX_USECOUNT;
        private int _LIFECYCLE;
        private int _PERIOD;
        private int _GIF_RESID;
        /// <summary>
        /// _PNG_RESID is a string, while _GIF_RESID, _EFFECT_RESID and _VOICE_RESID are ints. Code
        /// that treats all resource fields alike must handle both types.
        /// </summary>
        private string _PNG_RESID;
        private int _EFFECT_RESID;
        private int _VOICE_RESID;

        /// <summary>
        /// The properties are sorted by name, not by field order, so the enum gives the column
        /// order. Each property has only a getter, so outside code cannot change a value through
        /// it.
        /// </summary>
        public int ABANDONED
        {
            // NoInlining tells the JIT to keep this getter as a real call rather than inline the
            // field read into callers. Only the call cost changes, not the returned value, and
            // every getter in this class carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ABANDONED;
            }
        }

        public int ASSEMBLE_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ASSEMBLE_ID;
            }
        }

        public int COMPOSIT_COUNT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._COMPOSIT_COUNT;
            }
        }

        public int COOLDOWN_TIME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._COOLDOWN_TIME;
            }
        }

        public int DECOMPOSE_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DECOMPOSE_ID;
            }
        }

        public int EFFECT_RESID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._EFFECT_RESID;
            }
        }

        public string FUNC_PTR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FUNC_PTR;
            }
        }

        public int GIF_RESID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GIF_RESID;
            }
        }

        public int ITEM_CLASS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_CLASS;
            }
        }

        public int ITEM_MENU
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_MENU;
            }
        }

        public int ITEM_PARAM_0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_PARAM_0;
            }
        }

        public int ITEM_PARAM_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ITEM_PARAM_1;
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

        public int LEVEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LEVEL;
            }
        }

        public int LIFECYCLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LIFECYCLE;
            }
        }

        public int MARKETING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MARKETING;
            }
        }

        public int MARKETING_PRICE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MARKETING_PRICE;
            }
        }

        public int MAX_USECOUNT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MAX_USECOUNT;
            }
        }

        public string NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NAME;
            }
        }

        public int NAME_KEY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NAME_KEY;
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

        public int NOTE_KEY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NOTE_KEY;
            }
        }

        public int PACKAGE_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PACKAGE_ID;
            }
        }

        public int PERIOD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PERIOD;
            }
        }

        public string PNG_RESID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PNG_RESID;
            }
        }

        public int QUALITY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._QUALITY;
            }
        }

        public int RECYCLABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._RECYCLABLE;
            }
        }

        public int RECYCLING_PRICE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._RECYCLING_PRICE;
            }
        }

        public string SCENES
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SCENES;
            }
        }

        public int USER_LEVEL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._USER_LEVEL;
            }
        }

        public int VOICE_RESID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._VOICE_RESID;
            }
        }

        /// <summary>
        /// Each member's Description text equals the member's own name and the matching field name
        /// without its leading underscore. Reading the Description therefore gives the same text as
        /// the member's ToString(). Values are implicit and count up from 0 in declaration order.
        /// </summary>
        public enum ItemDefine
        {
            /// <summary>
            /// ITEM_TYPEID is 0, the first implicit value. Inserting a member above any other would
            /// renumber every member after it, which matters wherever these values are stored or
            /// compared as numbers.
            /// </summary>
            [Description("ITEM_TYPEID")]
            ITEM_TYPEID,
            [Description("NAME")]
            NAME,
            [Description("NAME_KEY")]
            NAME_KEY,
            [Description("NOTE")]
            NOTE,
            [Description("NOTE_KEY")]
            NOTE_KEY,
            [Description("ITEM_CLASS")]
            ITEM_CLASS,
            [Description("ITEM_PARAM_0")]
            ITEM_PARAM_0,
            [Description("ITEM_PARAM_1")]
            ITEM_PARAM_1,
            [Description("LEVEL")]
            LEVEL,
            [Description("QUALITY")]
            QUALITY,
            [Description("RECYCLABLE")]
            RECYCLABLE,
            [Description("RECYCLING_PRICE")]
            RECYCLING_PRICE,
            [Description("MARKETING")]
            MARKETING,
            [Description("MARKETING_PRICE")]
            MARKETING_PRICE,
            [Description("ITEM_MENU")]
            ITEM_MENU,
            [Description("SCENES")]
            SCENES,
            [Description("USER_LEVEL")]
            USER_LEVEL,
            [Description("COMPOSIT_COUNT")]
            COMPOSIT_COUNT,
            [Description("ABANDONED")]
            ABANDONED,
            [Description("ASSEMBLE_ID")]
            ASSEMBLE_ID,
            [Description("PACKAGE_ID")]
            PACKAGE_ID,
            [Description("DECOMPOSE_ID")]
            DECOMPOSE_ID,
            [Description("FUNC_PTR")]
            FUNC_PTR,
            [Description("COOLDOWN_TIME")]
            COOLDOWN_TIME,
            [Description("MAX_USECOUNT")]
            MAX_USECOUNT,
            [Description("LIFECYCLE")]
            LIFECYCLE,
            [Description("PERIOD")]
            PERIOD,
            [Description("GIF_RESID")]
            GIF_RESID,
            [Description("PNG_RESID")]
            PNG_RESID,
            [Description("EFFECT_RESID")]
            EFFECT_RESID,
            /// <summary>
            /// VOICE_RESID is 30, the last of 31 members, one for each field declared above.
            /// </summary>
            [Description("VOICE_RESID")]
            VOICE_RESID
        }
    }
}
