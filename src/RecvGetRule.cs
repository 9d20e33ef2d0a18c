/*
 * Stores the reply's rule text on the matching activity when one is held. It raises
 * recvActivityRule with the id in every case, including ids with no stored activity.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

	
public class RecvGetRule : RecvmsgBase
{
	protected override bool onRecv ()
	{
		var msg = new RuleOperateActivityRespone (msgdata);
		var info = DataModule<DataActivity>.instance.GetActivity (msg.acti_id);
		if (!SystemObjectEx.IsNullOrDestroyed (info)) {
			info.strRule = msg.text;
		}
		EventSystem.sendEvent (Event_UI.recvActivityRule, msg.acti_id);
		return true;
	}
}
