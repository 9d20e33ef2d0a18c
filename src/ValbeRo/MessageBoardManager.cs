/*
 * Drives message board paging and routes server replies. Each request method first sets MsgIndex
 * on the data module, then asks for CONST_REQUEST_COUNT messages from that offset. The reply
 * handlers store the data and raise UI events.
 */
using System;

namespace ValbeRo
{
	public class MessageBoardManager : MonoManagerBase<MessageBoardManager, IMessageBoardManager>, IMessageBoardManager
	{ 
		public void ReqNewMsgbrdInfo()
		{
			QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex = 0;
			ReqMsgbrdInfo(QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex);
		}
		public void ReqPreviousPageMsgbrdInfo()
		{
			// Steps back one page, clamped at zero. Example: a MsgIndex of 10 gives -10, so offset
			// 0 is requested.
			int index = QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex - QWData.DataMessageBoard.CONST_REQUEST_COUNT;
			QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex = index >= 0 ? index : 0;
			ReqMsgbrdInfo(QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex);
		}
		public void ReqNextMsgbrdInfo()
		{
			QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex = QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex + QWData.DataMessageBoard.CONST_REQUEST_COUNT;
			ReqMsgbrdInfo(QWData.DataModule<QWData.DataMessageBoard>.instance.MsgIndex);
		}
		private void ReqMsgbrdInfo(int index)
		{
			DaldaDor.ReqMsgbrdInfo req = ReqmsgBase.getNewItem<DaldaDor.ReqMsgbrdInfo>();
			req.req(index, QWData.DataMessageBoard.CONST_REQUEST_COUNT);
		}
		public void OnRecvMsgBoardInfo(FishStructs.protoRspMsgBoardInfo msg)
		{
			QWData.DataModule<QWData.DataMessageBoard>.instance.SetList(msg.msgBoardInfo);
			// Listeners receive the reply's message count, so 0 marks an empty page even though
			// SetList kept the previous list.
			EventSystem.sendEvent(Event_UI.recvMsgBoardInfo, msg.msgBoardInfo.Count);
		}
		public void OnRspPublishMsg(FishStructs.protoRspPublishMsg msg)
		{
			EventSystem.sendEvent(Event_UI.recvPublishMsg, msg.result);
		}
		public void OnSyncNewMsg(FishStructs.protoSynNewMsgNotify msg)
		{
			EventSystem.sendEvent(Event_UI.syncNewMsgNotify, null);
			// The red dot is raised only while the board is not marked open; the UI event above is
			// sent in every case.
			if (!QWData.DataModule<QWData.DataMessageBoard>.instance.IsOpenMsgBoard) {
				ManagerBase<RedDotManager, IRedDotManager>.instance.SendEvent(RedDotType.MessageBoard, true, 0, RedDotGroup.MessageBoard);
			}
		}
	}
}
