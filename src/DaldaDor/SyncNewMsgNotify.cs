/*
 * Handles a server push about a new board message. The manager then alerts the UI and may raise
 * the board red dot.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
	public class SyncNewMsgNotify : RecvmsgBase
	{ 
		protected override bool onRecv()
		{
			protoSynNewMsgNotify msg;
			msg = new protoSynNewMsgNotify (msgdata);
			if (msg == null)
				return false;

			ValbeRo.MonoManagerBase<ValbeRo.MessageBoardManager, ValbeRo.IMessageBoardManager>.instance.OnSyncNewMsg(msg);
			return true;
		}
	} 
} 
