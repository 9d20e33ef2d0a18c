/*
 * Sends a set of queued requests once the game server login succeeds and raises LoginFinshed when
 * every expected response type has arrived. Requests are registered by type with addSendMsg and
 * expected replies with addRecvMsg; onLogin snapshots the expected list, and onRecvPacket strikes
 * entries from that snapshot until it is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class LoginPacketManager : ManagerBase<LoginPacketManager, ILoginPacketManager>, ILoginPacketManager, IPacketRecver
    {
        private List<FishStructs.MsgType> _waitResponseList = new List<FishStructs.MsgType>();
        private List<FishStructs.MsgType> _waitResponseListCopy = null;
        private Dictionary<string, IReqMsgFactory> _waitSendMsg = new Dictionary<string, IReqMsgFactory>();

        public override void init()
        {
            base.init();
        }

        public override void onLogin()
        {
            ManagerBase<PacketManager, IPacketManager>.instance.AddPacketRecver(this);

            sendGameServerSwitch();

            // The copy is consumed by onRecvPacket, so the registered list itself is not changed.
            _waitResponseListCopy = new List<FishStructs.MsgType>(_waitResponseList);
            // Requests go out in dictionary enumeration order, and the first one whose send fails
            // stops the rest.
            foreach (var msgitem in _waitSendMsg)
            {
                ReqmsgBase reqmsg = msgitem.Value.getMsg();
                if (!reqmsg.send(SEVER_TYPE.GAME_SERVER))
                {
                    Debug.LogError(msgitem.Key + " send failed");
                    break;
                }
            }
        }

        private void sendGameServerSwitch()
        {
            // The switch request and its response are only registered while DataSwitch holds no
            // entries.
            if (DataModule<DataSwitch>.instance.count() != 0)
            {
                removeSendMsg<ReqGameSwitchFlag>();
                removeRecvMsg(FishStructs.MsgType.GAME_SWITCH_RESPONSE);
            }
            else
            {
                addSendMsg<ReqGameSwitchFlag>();
                addRecvMsg(FishStructs.MsgType.GAME_SWITCH_RESPONSE);
            }
        }

        public override void clear()
        {
            _waitResponseListCopy = null;
        }

        public void addSendMsg<T>() where T : ReqmsgBase, new()
        {
            string key = typeof(T).ToString();
            // Keyed by type name, so adding the same request type twice keeps one factory.
            if (!_waitSendMsg.ContainsKey(key))
                _waitSendMsg[key] = new ReqMsgFactory<T>();
        }

        public void removeSendMsg<T>() where T : ReqmsgBase, new()
        {
            string key = typeof(T).ToString();
            _waitSendMsg.Remove(key);
        }

        public void addRecvMsg(FishStructs.MsgType type)
        {
            // Duplicates are not checked, and each entry here needs its own received packet to be
            // cleared.
            _waitResponseList.Add(type);
        }

        public void removeRecvMsg(FishStructs.MsgType type)
        {
            _waitResponseList.Remove(type);
        }

        public bool onRecvPacket(FishStructs.MsgType id, byte[] data)
        {
            _waitResponseListCopy.Remove(id);
            // A packet whose id is not expected changes nothing in the list but still runs this
            // check.
            if (_waitResponseListCopy.Count <= 0)
            {
                ManagerBase<PacketManager, IPacketManager>.instance.RemovePacketRecver(this);
                EventSystem.sendEvent(Event_Login.LoginFinshed, null);
                return true;
            }

            return true;
        }
    }
}
