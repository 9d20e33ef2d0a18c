/*
 * Stores configuration values in one dictionary whose keys are lower-cased on every access, so
 * "Port" and "port" name the same entry. SetValue writes or overwrites an entry. Each typed getter
 * returns the caller's default when the key is absent and otherwise converts the stored object
 * with System.Convert, so a stored "8080" reads back from GetInt as 8080. WriteDebug hands the
 * whole dictionary to SRDebugDataGroup for output.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.CompilerServices;

namespace ValbeRo
{
    public class ConfigData: Singleton<ConfigData>
    {
        /// <summary>
        /// Keys are stored only in lower case because SetValue lowers them; values are whatever
        /// object the caller passed.
        /// </summary>
        private Dictionary<string, object> _dictData = new Dictionary<string, object>();

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Clear()
        {
            _dictData.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearValue( string key )
        {
            // Removing a key that is not present does nothing.
            _dictData.Remove( key.ToLower() );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetString( string key, string defaultValue = "" )
        {
            var _lockey = key.ToLower();
            if( !_dictData.ContainsKey( _lockey ) )
                return defaultValue;

            return _dictData[_lockey].ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetBool( string key, bool defaultValue = false )
        {
            var _lockey = key.ToLower();
            if( !_dictData.ContainsKey( _lockey ) )
                return defaultValue;

            // Convert.ToBoolean accepts "true" or "false" in any letter case; other text such as
            // "1" throws FormatException instead of giving the default.
            return Convert.ToBoolean( _dictData[_lockey] );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetUInt( string key, uint defaultValue = 0 )
        {
            var _lockey = key.ToLower();
            if( !_dictData.ContainsKey( _lockey ) )
                return defaultValue;

            // A stored "42" becomes 42u, while "-1" throws OverflowException instead of giving the
            // default.
            return Convert.ToUInt32( _dictData[_lockey] );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetInt( string key, int defaultValue = 0 )
        {
            var _lockey = key.ToLower();
            if( !_dictData.ContainsKey( _lockey ) )
                return defaultValue;

            return Convert.ToInt32( _dictData[_lockey] );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetFloat( string key, float defaultValue )
        {
            var _lockey = key.ToLower();
            if( !_dictData.ContainsKey( _lockey ) )
                return defaultValue;

            // String values are parsed with the current culture's number format.
            return Convert.ToSingle( _dictData[_lockey] );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetValue( string key, object defaultValue )
        {
            var _lockey = key.ToLower();
            if( !_dictData.ContainsKey( _lockey ) )
                return defaultValue;

            return _dictData[_lockey];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue( string key, object strValue )
        {
            var _lockey = key.ToLower();
            // Indexer assignment replaces any existing entry, so setting "Port" and then "PORT"
            // leaves one entry holding the second value.
            _dictData[_lockey] = strValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteDebug( string group )
        {
            SRDebugDataGroup debugGroup = new SRDebugDataGroup( group );
            // The live dictionary is passed, not a copy.
            debugGroup.SetData( _dictData );
            debugGroup.WriteDebug();
        }
    }
}
