/*
 * Handles the activity list reply. Each entry becomes a new ActivityInfo, which is stored in
 * DataActivity only when its Init returns true. Once every entry has been processed,
 * ActivityManager is told that the list arrived.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;
	
public class RecvActivityToggleList : RecvmsgBase
{
	protected override bool onRecv ()
	{
		var msg = new ActivityListRespone (msgdata);
		int count = msg.acti_list.Count;
		for (int i = 0; i < count; i++) {
			var info = new ActivityInfo ();
			if (info.Init (msg.acti_list [i])) {
				DataModule<DataActivity>.instance.AddActivityItem (info);
			}
		}
		ValbeRo.MonoManagerBase<ActivityManager,IActivityManager>.instance.RecvActivityList ();
		return true;
	}
}
