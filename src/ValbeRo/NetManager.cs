/*
 * Keeps one network client per server type and moves messages between the Unity main thread and a
 * worker thread. Start registers threadMain with the thread manager. Each pass of that thread
 * sends at most one queued message per client and then has every connected client read. recvData
 * checks incoming packets and queues them. On the main thread, Update first turns client status
 * changes into ConnectManager callbacks, then hands queued packets to PacketManager and recycles
 * them into a pool that getPacket reuses. The client map, the receive queue and the pool are
 * shared between threads and guarded by locks on themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Crc64;
using FishStructs;
using System.Net.Sockets;


namespace ValbeRo
{
    public class NetManager : MonoManagerBase<NetManager, INetManager>, INetManager
    {
        /// <summary>
        /// Holds received packets until DispatchPack takes them on the main thread; recvData fills
        /// it.
        /// </summary>
        Queue<RecvPacket> _recvList = new Queue<RecvPacket>();
        /// <summary>
        /// Holds cleared packets: recyclePacket refills it and getPacket hands them out again, so
        /// packets are not allocated anew each time.
        /// </summary>
        Queue<RecvPacket> _poolPacket = new Queue<RecvPacket>();
        /// <summary>
        /// Maps each server type to its client. getClient adds entries on demand, DisConnect and
        /// checkState remove them, and the worker thread reads copies of the map taken under its
        /// lock.
        /// </summary>
        Dictionary<SEVER_TYPE, NetClient> _clientList = new Dictionary<SEVER_TYPE, NetClient>();
        /// <summary>
        /// Keeps clients that were taken out of the map by DisConnect or a reported disconnect;
        /// onLogin empties it.
        /// </summary>
        List<NetClient> _disconnectList = new List<NetClient>();

        void Start()
        {
            ThreadManager.instance.createThread(threadMain);
            _poolPacket.Clear();

        }

        public override void onLogin()
        {
            base.onLogin();
            _disconnectList.Clear();
        }

        public void connect(ServInfo serv)
        {
            NetClient client = getClient(serv.nType);
            if (client == null)
                return;
            client.connect(serv);
        }

        /// <summary>
        /// Creates and stores a client the first time a type is asked for, so later calls for that
        /// type return the same instance until it is removed from the map.
        /// </summary>
        public NetClient getClient(SEVER_TYPE type)
        {
            NetClient client;
            if (!_clientList.TryGetValue(type, out client))
            {
                client = new NetClient();
                lock (_clientList)
                    _clientList[type] = client;
            }
            return client;
        }

        public MonoBehaviour monoBehaviour
        {
            get { return this; }
        }

        /// <summary>
        /// Packs the arguments into a ServInfo and connects through the client for that type.
        /// </summary>
        public void connect(String strServer, Int32 port, SEVER_TYPE type, bool autoReconn = false)
        {
            ServInfo serv = new ServInfo();
            serv.strServer = strServer;
            serv.nPort = port;
            serv.nType = type;
            serv.autoReconn = autoReconn;
            connect(serv);
        }

        /// <summary>
        /// The client leaves the map before it is closed, so later worker snapshots no longer
        /// include it.
        /// </summary>
        public void DisConnect(SEVER_TYPE type)
        {
            NetClient client = getClient(type);
            if (client == null)
                return;
            _disconnectList.Add(client);
            lock (_clientList)
                _clientList.Remove(type);
            client.close();
        }

        /// <summary>
        /// Because getClient creates clients on demand, asking about a type with no entry adds a
        /// new entry to the map.
        /// </summary>
        public bool isConn(SEVER_TYPE type = SEVER_TYPE.GAME_SERVER)
        {
            NetClient client = getClient(type);

            if (client == null)
                return false;
            if (client.isConn)
                return true;
            return false;
        }
        /// <summary>
        /// Returns false without queuing when the client is not connected, so messages sent while
        /// offline are dropped rather than buffered.
        /// </summary>
        public bool sendMessage(MsgHead data, SEVER_TYPE type = SEVER_TYPE.GAME_SERVER)
        {
            NetClient client = getClient(type);

            if (client == null)
                return false;
            if (!client.isConn)
                return false;
            // Messages are only queued here. The worker thread sends them later, one per client
            // per pass, in FIFO order; both sides take the queue's lock.
            lock (client.sendList)
                client.sendList.Enqueue(data);
            return true;
        }

        /// <summary>
        /// Drops null packets and packets that fail the CRC64 check. Message id 3 is answered at
        /// once with a header carrying protocol id 3. That reply goes through sendMessage's default
        /// GAME_SERVER, whatever type was passed, and never reaches the dispatch queue.
        /// </summary>
        public void recvData(RecvPacket packet, SEVER_TYPE type = SEVER_TYPE.GAME_SERVER)
        {
            if (packet == null)
                return;
            if (!Crc64.CRC64.CheckCrc64(packet.data))
                return;
            if (packet.nMsgId == 3)
            {
                MsgHead data = new MsgHead();
                data.protocol_id = 3u;
                sendMessage(data);
                return;
            }

            // Filled by the worker thread and emptied by Update, so both sides take the lock.
            lock (_recvList)
                _recvList.Enqueue(packet);
        }

        /// <summary>
        /// Takes a pooled packet when one is available and otherwise allocates a new one; the lock
        /// covers only the check and the dequeue.
        /// </summary>
        public RecvPacket getPacket()
        {
            lock (_poolPacket)
                if (_poolPacket.Count > 0)
                    return _poolPacket.Dequeue();
            return new RecvPacket();
        }

        /// <summary>
        /// Clears the packet before pooling so the next getPacket caller starts from an empty
        /// packet; null is ignored.
        /// </summary>
        public void recyclePacket(RecvPacket packet)
        {
            if (packet != null)
            {
                packet.clear();
                lock (_poolPacket)
                    _poolPacket.Enqueue(packet);
            }
        }

        /// <summary>
        /// Runs one more send pass, which sends at most one message per client, then closes every
        /// client and empties the map; the loop body runs once.
        /// </summary>
        public override void release()
        {
            while (true)
            {
                threadSendPack();

                NetClient[] all = _clientList.Values.ToArray();
                int max = all.Length;
                for (int i = 0; i < max; ++i)
                {
                    all[i].close();
                }
                lock (_clientList)
                    _clientList.Clear();
                break;
            }
        }



        /// <summary>
        /// DispatchPack returns true for each packet it handles, so this loop empties the whole
        /// receive queue within one frame, after status changes are reported.
        /// </summary>
        void Update()
        {
            checkState();
            while (DispatchPack()) ;
        }

        /// <summary>
        /// Works on a copy of the clients so that entries can be removed from the map inside the
        /// loop. statusChg is cleared first so each change is reported once. For example,
        /// CONNECTSUCC becomes ESTABLISHED and fires ConnectSucc, and later frames do nothing until
        /// statusChg is set again.
        /// </summary>
        void checkState()
        {
            NetClient[] clients = _clientList.Values.ToArray();
            int max = clients.Length;

            byte[] data = new byte[1];
            for (int i = 0; i < max; ++i)
            {

                NetClient client = clients[i];
                if (client == null)
                    continue;

                if (!client.statusChg)
                    continue;

                client.statusChg = false;
                data[0] = (byte)client.server.nType;

                if (client.status == default(NET_STATE))
                {
                    continue;
                }
                else if (client.status == NET_STATE.ESTABLISHED)
                {
                    continue;
                }
                else if (client.status == NET_STATE.CONNECTFAILED)
                {
                    // Resets the state to NOTCONNT before notifying, so one failure produces one
                    // ConnectFailed call.
                    client.status = NET_STATE.NOTCONNT;
                    MonoManagerBase<ConnectManager, IConnectManager>.instance.ConnectFailed(client.server);
                    continue;
                }
                else if (client.status == NET_STATE.DISCONNECT)
                {
                    // The disconnected client is also removed from the map, so the next getClient
                    // for this type builds a fresh client.
                    client.status = NET_STATE.NOTCONNT;
                    MonoManagerBase<ConnectManager, IConnectManager>.instance.Disconnect(client.server);
                    _disconnectList.Add(client);
                    lock (_clientList)
                        _clientList.Remove(client.server.nType);
                    continue;
                }
                else if (client.status == NET_STATE.CONNECTSUCC)
                {
                    // ESTABLISHED is skipped by the branch above, which marks the connection as
                    // already reported.
                    client.status = NET_STATE.ESTABLISHED;
                    MonoManagerBase<ConnectManager, IConnectManager>.instance.ConnectSucc(client.server);
                    continue;
                }
            }
        }

        /// <summary>
        /// Handles at most one packet per call: the loop either breaks on an empty queue and
        /// returns false, or returns true after one packet. The lock is released before the handler
        /// runs, so the worker thread can keep queuing. A handler exception is logged, and the
        /// packet is still recycled.
        /// </summary>
        bool DispatchPack()
        {
            while (true)
            {
                RecvPacket packet;
                lock (_recvList)
                {
                    if (_recvList.Count == 0)
                        break;
                    packet = _recvList.Dequeue();
                }
                try
                {
                    PacketManager.instance.onRecvPacket(packet.nMsgId, packet.data);
                }
                catch (System.Exception ex)
                {

                    QWDebug.AddError("NetManger DispatchPack Exception {0}:{1}", ex.ToString(), ex.Message);
                }
                recyclePacket(packet);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends first and then receives in each pass. Any exception is logged and SLEEP is still
        /// returned, so one failing pass does not stop later ones.
        /// </summary>
        TRHEAD_RESULT threadMain()
        {
            try
            {
                threadSendPack();
                threadRecvPack();
                return TRHEAD_RESULT.SLEEP;
            }
            catch (System.Exception ex)
            {
                    QWDebug.AddError("NetManger threadMain Exception {0}:{1}", ex.ToString(),  ex.Message);
                    return TRHEAD_RESULT.SLEEP;
            }
        }
        void threadRecvPack()
        {
            // The worker thread takes its snapshot under the lock that guards the main thread's
            // changes to the map.
            NetClient[] all;
            lock (_clientList)
                all = _clientList.Values.ToArray();
            int max = all.Length;
            for (int i = 0; i < max; ++i)
            {
                NetClient client = all[i];
                if (client == null)
                    continue;
                // Only clients that report a live connection are read.
                if (!client.isConn)
                    continue;
                client.recvData();
            }
        }
        void threadSendPack()
        {

            if (_clientList == null)
                    return;
            NetClient[] all;
            lock (_clientList)
                all = _clientList.Values.ToArray();
            int max = all.Length;
            for (int i = 0; i < max; ++i)
            {
                NetClient client = all[i];
                if (client == null)
                    continue;

                // Waits when there is nothing queued or the client cannot write yet. In both cases
                // the message stays queued for a later pass.
                if (client.sendList.Count == 0)
                {
                    continue;
                }

                if (!client.canWrite)
                    continue;

                // Only one message per client is dequeued per pass, which keeps the FIFO order
                // described in sendMessage.
                MsgHead head;
                lock (client.sendList)
                    head = client.sendList.Dequeue();
                if (head == null)
                    continue;

                // Serializes the header into a fresh buffer and sends it with its byte length.
                ByteArray ba = new ByteArray();
                head.packData(ba);

                byte[] data = ba.getBytes();
                client.sendData(data, (uint)data.Length);
            }
        }
    }
}
