/*
 * Merges the activity detail reply into activity records already held by DataActivity. Each title
 * entry sets its activity's begin time, end time and content title, and each data entry is
 * appended as an ActivityOprateInfo. Entries whose id has no stored activity are skipped, so
 * details only stick after the activity list is loaded.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{	
	public class RecvActivityDetails : RecvmsgBase
	{
		protected override bool onRecv ()
		{
			var msg = new QueryOperateActivityRespone (msgdata);
			int count = msg.title_list.Count;
			for (int i = 0; i < count; i++) {
				var title = msg.title_list [i];
				var info = DataModule<DataActivity>.instance.GetActivity (title.acti_id);
				if (!SystemObjectEx.IsNullOrDestroyed (info)) {
					info.beginTime = title.begin_time;
					info.endTime = title.end_time;
					info.contentTitle = title.title;
				}
			}
			int dataCount = msg.data_list.Count;
			for (int i = 0; i < dataCount; i++) {
				var data = msg.data_list [i];
				var info = DataModule<DataActivity>.instance.GetActivity (data.acti_id);
				if (!SystemObjectEx.IsNullOrDestroyed (info)) {
					info.addOperInfo (new ActivityOprateInfo (data));
				} 
			}
			// The manager is notified after both loops, so it sees the fully merged data.
			MonoManagerBase<ActivityManager, IActivityManager>.instance.RecvActivityDetail ();
			return true;
		}
	}
}
