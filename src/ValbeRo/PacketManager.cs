/*
 * Routes received packets by message type. addUnPacket registers a handler type for each MsgType.
 * onRecvPacket maps the raw id to a MsgType, creates a fresh handler instance for that packet, and
 * lets each registered receiver see the raw data. It then returns the handler's own result.
 */
using FishStructs;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo
{
    public class PacketManager : ManagerBase<PacketManager, IPacketManager>, IPacketManager
    {
        Dictionary<MsgType, IRecvMsgFactory> _recvMsgtList = new Dictionary<MsgType, IRecvMsgFactory>();
        List<IPacketRecver> _recverList = new List<IPacketRecver>();

        public override void init()
        {
            base.init();
            _recvMsgtList.Clear();
        }

        public void addUnPacket<T>(MsgType id) where T : IRecvMsg, new()
        {
            // Registering the same id again replaces the earlier factory.
            _recvMsgtList[id] = new RecvMsgFactory<T>();
        }

        public bool onRecvPacket(Int32 id, Byte[] data)
        {
            // Ids that map to ECHO are ignored. Types with no registered handler log a warning and
            // are not shown to the receivers either.
            MsgType msgType = (MsgType)GlobalTool.getEnumValue(id, MsgType.ECHO);

            if (msgType == MsgType.ECHO)
            {
                return false;
            }
            IRecvMsg msg = getUnPacket(msgType);
            if (msg == null)
            {
                QWDebug.AddWarn("recv packet id = {0},cant find func", id);
                return false;
            }

            int max = _recverList.Count;
            for (int i = 0; i < max; ++i)
            {
                IPacketRecver recver = _recverList[i];
                // Destroyed receivers are skipped, but they stay in the list until
                // RemovePacketRecver is called.
                if (SystemObjectEx.IsNullOrDestroyed(recver))
                    continue;
                recver.onRecvPacket(msgType, data);
            }

            return msg.onRecv(msgType, data);
        }

        IRecvMsg getUnPacket(MsgType id)
        {
            IRecvMsgFactory msg;
            if (_recvMsgtList.TryGetValue(id, out msg) && msg != null)
            {
                return msg.create();
            }
            return null;
        }

        public void AddPacketRecver(IPacketRecver Recver)
        {
            if (!SystemObjectEx.IsNullOrDestroyed(Recver))
                _recverList.Add(Recver);
        }
        public void RemovePacketRecver(IPacketRecver Recver)
        {
            _recverList.Remove(Recver);
        }
    }
}
