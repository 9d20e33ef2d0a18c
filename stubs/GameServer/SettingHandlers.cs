// Stand-in server: the hall's service and message-board windows, answered from the state.
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The service's contacts ("name:contact" joined by ';') and its hours.
        private static void ServiceInfo(Session s, byte[] data)
        {
            s.Send(MsgType.PROTO_NEW_GAME_CUSTMOER_RESPONSE, new protoNewCustomerResponse { result = 0, customer = string.Join(";", s.State.ServiceContacts), serviceTime = s.State.ServiceHours });
        }

        private static void MsgBoardInfo(Session s, byte[] data)
        {
            protoReqMsgBoardInfo req = Read<protoReqMsgBoardInfo>(data);
            protoRspMsgBoardInfo rsp = new protoRspMsgBoardInfo();
            rsp.msgBoardInfo.AddRange(s.State.BoardPage(req.index, req.count));
            s.Send(MsgType.PROTO_RSP_MSG_BOARD_INFO, rsp);
        }

        // PublishMsgResult: 0 published (the player told of its diamonds), 2 too few diamonds for
        // a message past the day's free ones, 3 (system error) for an empty message.
        private static void PublishMsg(Session s, byte[] data)
        {
            protoReqPublishMsg req = Read<protoReqPublishMsg>(data);
            uint result = 3;
            if (!string.IsNullOrWhiteSpace(req.content))
                result = s.State.PublishPaid(s.Account, req.nick, req.face, req.content.Trim()) ? 0u : 2u;
            if (result == 0) SendCurrency(s);
            s.Send(MsgType.PROTO_RSP_PUBLISH_MSG, new protoRspPublishMsg { result = result });
        }
    }
}
