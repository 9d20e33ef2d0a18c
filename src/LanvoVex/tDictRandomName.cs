/*
 * Holds one row of four columns: an int uin and three strings, sPrefix, sFamilyName and
 * sFirstName, each read through a get-only property. The nested ItemDefine enum repeats the four
 * names in field order, from uin (0) to sFirstName (3). Nothing here combines the three strings;
 * the class only stores and returns them.
 */
namespace LanvoVex
{
    using LitJson;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class tDictRandomName : tDictBase
    {
        /// <summary>
        /// _uin is the only int field. The three string fields default to null until assigned, so
        /// callers must allow for null.
        /// </summary>
        private int _uin;
        private string _sPrefix;
        private string _sFamilyName;
        private string _sFirstName;

        public string sFamilyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sFamilyName;
            }
        }

        public string sFirstName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sFirstName;
            }
        }

        public string sPrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sPrefix;
            }
        }

        public int uin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._uin;
            }
        }

        /// <summary>
        /// Each Description equals its member name, so uin carries "uin" and sFirstName carries
        /// "sFirstName".
        /// </summary>
        public enum ItemDefine
        {
            [Description("uin")]
            uin,
            [Description("sPrefix")]
            sPrefix,
            [Description("sFamilyName")]
            sFamilyName,
            [Description("sFirstName")]
            sFirstName
        }
    }
}
