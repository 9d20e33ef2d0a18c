/*
 * Sends IEventWriter events on to SDKLoggerManager. With no EventData it passes null; otherwise it
 * copies each entry into a U3DTypeBaseData, with each value converted to text.
 */
using UnityEngine;
using ValbeRo;
using System.Collections.Generic;

public class typeSdkLogWriter : IEventWriter
{

    public typeSdkLogWriter()
        : base()
    {
    }

    private void writeEvent(string typeName, string key = "")
    {
        SDKLoggerManager.Instance.sendLogger(typeName, key, null);
    }

    public void writeEvent(string typeName, string key = "", EventData data = null)
    {
        if (null == data)
        {
            // Two arguments bind to the private overload, because C# prefers the candidate that
            // needs no omitted optional parameter, so this call does not recurse.
            writeEvent(typeName, key);
        }
        else
        {
            U3DTypeBaseData capacity = new U3DTypeBaseData();

            foreach (KeyValuePair<string, object> item in data.data)
            {
                // Each value is stored as its ToString text, e.g. an int 5 becomes "5".
                capacity.SetData(item.Key, item.Value.ToString());
            }

            SDKLoggerManager.Instance.sendLogger(typeName, key, capacity);
        }
        
    }

}
