/*
 * Collects string-keyed values into a dictionary and serializes them to JSON with MiniJSON. The
 * data property hands out the live dictionary itself, so changes made through it show up in what
 * toJson emits.
 */
using System.Collections.Generic;

using QWData;
using ValbeRo;

namespace ValbeRo
{
    public class EventData
    {
        private Dictionary<string,object> _data = new Dictionary<string, object>();
        public Dictionary<string, object> data
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _data;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void clear()
        {
            _data.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addData(string key, object data)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so call clear before
            // refilling an instance.
            _data.Add(key,data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string toJson()
        {
            return MiniJSON.Json.Serialize(_data);
        }
    }
}
