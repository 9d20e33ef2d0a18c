/*
 * Loads one JSON table into a dictionary of rows keyed by an unsigned id. initList parses the text
 * asset, lets each new T fill itself through init, and takes the key from the T property named by
 * the enum value's description. getDataList returns that same dictionary.
 */
using System;
using ValbeRo;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace LanvoVex
{
    public class DictDictBase<T> : IDictDictBase
        where T : class ,IDictBase ,new ()
    {
        private string _filename = typeof(T).Name;
        private string _filePath;
        private Dictionary<uint, T> _dataDict = new Dictionary<uint, T>();

        public string filename
        {
            get
            {
                return _filename;
            }
        }
        public void clear()
        {
            _dataDict.Clear();
        }

        public bool initList( Enum key )
        {
            bool ret = false;

            Type type = typeof( T );
		    
            System.Reflection.PropertyInfo keyProperty = type.GetProperty( GlobalTool.GetDescription( key ) );

            // Cleared before the key check, so an unknown key still empties the earlier data.
            _dataDict.Clear();

            if( keyProperty.IsNullOrDestroyed() )
            {
                return ret;
            }

            // For T = tDictFishEx this gives "Json/tDictFishEx".
            _filePath = string.Format("Json/{0}" , filename );
            TextAsset textAsset = ResourceManager.instance.getResource<TextAsset>( _filePath );

            if( !textAsset.IsNullOrDestroyed() )
            {
                JsonData data = JsonMapper.ToObject( textAsset.text );
                if (!data.IsNullOrDestroyed())
                {
                    for (int i = 0; i < data.Count; ++i)
                    {
                        T t = new T();
                        
                        t.init( data[i] );
	        
                        // A later row with the same id replaces the earlier one; a negative or
                        // non-numeric key value makes Convert.ToUInt32 throw.
                        uint id = Convert.ToUInt32( keyProperty.GetValue( t , null ) );
                        _dataDict[id] = t;
                    }
                    ret = true;
                }

                textAsset = null;
            }
            ResourceManager.instance.unloadResource(_filePath );

            return ret;
        }

        public Dictionary<uint, T> getDataList()
		{
			return _dataDict;
		}
    }
}
