/*
 * Holds one gun configuration row read from a LitJson object and gives it an identity based on
 * Gun_ID. init fills eight private fields by key, and read-only properties expose them. Equals and
 * GetHashCode treat two instances as the same whenever their Gun_ID values match, so hash-based
 * collections keyed by this type treat such rows as one key. Net_Scale is the only float column,
 * the three Res columns are strings, and the rest are integers.
 */
using System.ComponentModel;
using LitJson;
using System.Runtime.CompilerServices;

namespace LanvoVex
{
    public class tDictGun : tDictBase
    {
        /// <summary>
        /// Ordinals 0 to 7 follow the field and init order. Each Description equals the JSON key
        /// that init reads.
        /// </summary>
        public enum ItemDefine
        {
            [Description("Gun_ID")]
            Gun_ID = 0,
            [Description("Gun_level")]
            Gun_level = 1,
            [Description("Gun_Res")]
            Gun_Res = 2,
            [Description("Bullet_Res")]
            Bullet_Res = 3,
            [Description("Net_Res")]
            Net_Res = 4,
            [Description("Net_Scale")]
            Net_Scale = 5,
            [Description("Net_Range")]
            Net_Range = 6,
            [Description("Gun_Speed")]
            Gun_Speed = 7,
        }
        
        
        private int _Gun_ID;
        
        private int _Gun_level;
        
        private string _Gun_Res;
        
        private string _Bullet_Res;
        
        private string _Net_Res;
        
        /// <summary>
        /// Float-typed, so init reads it through the float overload of getJsonData.
        /// </summary>
        private float _Net_Scale;
        
        private int _Net_Range;
        
        private int _Gun_Speed;
        
        public int Gun_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Gun_ID;
            }
        }
        
        public int Gun_level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Gun_level;
            }
        }
        
        public string Gun_Res
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Gun_Res;
            }
        }
        
        public string Bullet_Res
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Bullet_Res;
            }
        }
        
        public string Net_Res
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Net_Res;
            }
        }
        
        public float Net_Scale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Net_Scale;
            }
        }
        
        public int Net_Range
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Net_Range;
            }
        }
        
        public int Gun_Speed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Gun_Speed;
            }
        }
        
        /// <summary>
        /// Fills every field from the object. Gun_ID matters most here because Equals and
        /// GetHashCode depend on it alone. An instance that was never initialised has Gun_ID 0, so
        /// it equals any other row with ID 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(JsonData data)
        {
            CParseJsonData.getJsonData(data, "Gun_ID", out this._Gun_ID);
            CParseJsonData.getJsonData(data, "Gun_level", out this._Gun_level);
            CParseJsonData.getJsonData(data, "Gun_Res", out this._Gun_Res);
            CParseJsonData.getJsonData(data, "Bullet_Res", out this._Bullet_Res);
            CParseJsonData.getJsonData(data, "Net_Res", out this._Net_Res);
            CParseJsonData.getJsonData(data, "Net_Scale", out this._Net_Scale);
            CParseJsonData.getJsonData(data, "Net_Range", out this._Net_Range);
            CParseJsonData.getJsonData(data, "Gun_Speed", out this._Gun_Speed);
        }
        
        /// <summary>
        /// Requires the runtime type to be exactly tDictGun, so an instance of a derived type never
        /// equals a tDictGun, even with the same ID. Only Gun_ID is compared. For example, two rows
        /// with Gun_ID 3 and Gun_level 1 and 2 are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object dest)
        {
            if (dest == null || dest.GetType() != typeof(tDictGun))
            {
                return false;
            }
            tDictGun data = dest as tDictGun;
            if (data == null)
            {
                return false;
            }
            return (this.Gun_ID == data.Gun_ID);
        }
        
        /// <summary>
        /// Returning the ID itself gives equal objects equal hashes, so Gun_ID 105 hashes to 105.
        /// Calling init again can change the ID. An instance held as a dictionary key or in a
        /// HashSet must not be re-initialised, or later lookups will not find it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return this.Gun_ID;
        }
    }
}
