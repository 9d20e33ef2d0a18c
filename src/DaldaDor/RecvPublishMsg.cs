/*
 * Handles the server's reply to a publish request. It closes the wait window that ReqPublishMsg
 * opened, then forwards the decoded reply to the message board manager.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class RecvPublishMsg : RecvmsgBase
	{ 
		protected override bool onRecv()
		{
			protoRspPublishMsg msg;
			WaitWindow.instance.hide ();
			msg = new protoRspPublishMsg (msgdata);
			if (msg == null)
				return false;

			ValbeRo.MonoManagerBase<ValbeRo.MessageBoardManager, ValbeRo.IMessageBoardManager>.instance.OnRspPublishMsg (msg);
			return true;
		}
	} 
} 
