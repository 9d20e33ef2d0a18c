/*
 * Decodes a message board page reply from the raw message data and passes it to the message board
 * manager for storage.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
	public class RecvMsgbrdInfo : RecvmsgBase
	{ 
		protected override bool onRecv()
		{
			protoRspMsgBoardInfo msg = new protoRspMsgBoardInfo(msgdata);
			ValbeRo.MonoManagerBase<ValbeRo.MessageBoardManager, ValbeRo.IMessageBoardManager>.instance.OnRecvMsgBoardInfo(msg);
			return true;
		}
	} 
} 
