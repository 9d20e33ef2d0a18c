/*
 * Accepts event writes for the log manager and discards them.
 */
using UnityEngine;
using ValbeRo;

public class IOSLogWriter:IEventWriter
{
	public void writeEvent(string eventName,string key,EventData data)
	{
	}
}
