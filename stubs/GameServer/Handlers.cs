// Stand-in server: the answer to each request the client sends, computed from the request and the state.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static class Handlers
    {
        private static readonly Dictionary<MsgType, Action<Session, byte[]>> s_Handlers = new Dictionary<MsgType, Action<Session, byte[]>>
        {
            { MsgType.UPD_SWITCH_REQUEST, UpdateSwitch },
            { MsgType.UPD_NOTICE_REQUEST, UpdateNotice },
            { MsgType.PROTO_REQ_QUERY_DICT_UPDATE_COMMON, QueryDictUpdate },
        };

        public static void OnConnect(Session s)
        {
            // The IP server tells the client its address, low byte first.
            if (s.Role == Role.Ip)
                s.Send(MsgType.CLIENT_IP_RESPONE, new ClientIpRespone { ip = BitConverter.ToUInt32(s.RemoteAddress.MapToIPv4().GetAddressBytes(), 0) });
        }

        public static void Handle(Session s, MsgType type, byte[] data)
        {
            Action<Session, byte[]> handler;
            if (s_Handlers.TryGetValue(type, out handler)) handler(s, data);
            else Console.WriteLine("no answer for " + type + " (" + (uint)type + ")");
        }

        private static T Read<T>(byte[] data) where T : MsgHead, new()
        {
            T msg = new T();
            msg.getData(new ByteArray(data));
            return msg;
        }

        private static void UpdateSwitch(Session s, byte[] data)
        {
            UpdateSvrSwitchRespone rsp = new UpdateSvrSwitchRespone();
            foreach (uint[] sw in s.State.Switches) rsp.data.Add(new SwitchData { id = sw[0], flag = sw[1] });
            s.Send(MsgType.UPD_SWITCH_RESPONE, rsp);
        }

        private static void UpdateNotice(Session s, byte[] data)
        {
            UpdateSvrNoticeRespone rsp = new UpdateSvrNoticeRespone();
            foreach (string[] n in s.State.Notices)
                rsp.data.Add(new NoticeData { level = uint.Parse(n[0]), title = n[1], note = n[2], time = n[3] });
            s.Send(MsgType.UPD_NOTICE_RESPONE, rsp);
        }

        private static void QueryDictUpdate(Session s, byte[] data)
        {
            s.Send(MsgType.PROTO_RSP_QUERY_DICT_UPDATE_COMMON, new protoQueryDictUpdateCommonResponse());
        }
    }
}
