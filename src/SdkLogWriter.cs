/*
 * Forwards events to a Java logging singleton through Unity's Android bridge, passing the type
 * name and the data as JSON, or null when there is no data; the key argument is never sent.
 */
using UnityEngine;
using ValbeRo;

public class SdkLogWriter : IEventWriter
{
	public void writeEvent(string typeName, string key = "", EventData data = null)
	{
		string text = (data != null) ? data.toJson() : null;
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.qualero.log.qw.ThirdLogApi"))
		using (AndroidJavaObject androidJavaObject = androidJavaClass.CallStatic<AndroidJavaObject>("GetInstance", new object[0]))
		{
			androidJavaObject.Call("WriteEvent", new object[]
			{
				typeName,
				text
			});
		}
	}
}
