/*
 * Message board contract: request the newest, previous or next page, and handle board info,
 * publish replies and new-message syncs.
 */
using FishStructs;

namespace ValbeRo
{
    public interface IMessageBoardManager
    {
        void ReqNewMsgbrdInfo();

        void ReqPreviousPageMsgbrdInfo();

        void ReqNextMsgbrdInfo();

        void OnRecvMsgBoardInfo(protoRspMsgBoardInfo msg);

        void OnRspPublishMsg(protoRspPublishMsg msg);

        void OnSyncNewMsg(protoSynNewMsgNotify msg);
    }
}
