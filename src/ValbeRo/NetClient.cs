/*
 * connect drops any old socket, clears the buffered bytes and starts an asynchronous connect whose
 * callback sets CONNECTSUCC or CONNECTFAILED. After that, sendData and recvData act on whichever
 * socket is current, and any send or receive error goes through lost to DISCONNECT. Every path
 * copies _socket into a local and checks it against the field before changing status. As a result,
 * a socket that connect or close has already replaced cannot alter the state.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using FishStructs;

namespace ValbeRo
{
    /// <summary>
    /// One TCP connection to a server. The worker thread of NetManager sends through it and polls
    /// it; the bytes read are cut into whole messages by the data_len (network byte order) at the front of each one and
    /// handed to NetManager as RecvPackets. State changes are flagged in statusChg for NetManager's
    /// Update to report.
    /// </summary>
    public class NetClient
    {
        /// <summary>
        /// The smallest valid message. The length is read from bytes 0 to 3 and the message id from
        /// bytes 4 to 7, and any length below 16 is treated as a broken stream.
        /// </summary>
        private const int HeadLen = 16;

        public ServInfo server;
        public NET_STATE status;
        public bool statusChg;
        public Queue<MsgHead> sendList = new Queue<MsgHead>();

        private Socket _socket;
        /// <summary>
        /// Holds received bytes across polls until a whole message has arrived. The bytes of a
        /// partial message stay here for the next recvData.
        /// </summary>
        private readonly List<byte> _stream = new List<byte>();
        private readonly byte[] _buffer = new byte[8192];

        public bool isConn
        {
            get { return _socket != null && (status == NET_STATE.CONNECTSUCC || status == NET_STATE.ESTABLISHED); }
        }

        public bool canWrite
        {
            get
            {
                Socket socket = _socket;
                // A zero timeout makes Poll return at once instead of blocking the worker thread.
                return socket != null && isConn && socket.Poll(0, SelectMode.SelectWrite);
            }
        }

        private void setStatus(NET_STATE state)
        {
            status = state;
            statusChg = true;
        }

        public void connect(ServInfo serv)
        {
            close();
            server = serv;
            _stream.Clear();
            setStatus(NET_STATE.CONNECTING);
            // strIp is used when isIp is set and it is not empty. Otherwise strServer is passed,
            // and the socket resolves the name.
            string host = serv.isIp && !string.IsNullOrEmpty(serv.strIp) ? serv.strIp : serv.strServer;
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.NoDelay = true;
            _socket = socket;
            try
            {
                socket.BeginConnect(host, serv.nPort, ar =>
                {
                    try
                    {
                        socket.EndConnect(ar);
                        // This check drops the result of a connect that a later connect or close
                        // has replaced.
                        if (_socket == socket)
                            setStatus(NET_STATE.CONNECTSUCC);
                    }
                    catch (Exception)
                    {
                        if (_socket == socket)
                        {
                            _socket = null;
                            setStatus(NET_STATE.CONNECTFAILED);
                        }
                        socket.Close();
                    }
                }, null);
            }
            catch (Exception)
            {
                // Reached when BeginConnect throws before starting, so no callback will follow.
                _socket = null;
                socket.Close();
                setStatus(NET_STATE.CONNECTFAILED);
            }
        }

        public void sendData(byte[] data, uint len)
        {
            Socket socket = _socket;
            if (socket == null)
                return;
            try
            {
                int sent = 0;
                // Send may accept fewer bytes than asked, so the loop continues from the offset
                // already sent until all len bytes are out.
                while (sent < len)
                    sent += socket.Send(data, sent, (int)len - sent, SocketFlags.None);
            }
            catch (Exception)
            {
                lost(socket);
            }
        }

        public void recvData()
        {
            Socket socket = _socket;
            if (socket == null)
                return;
            try
            {
                if (!socket.Poll(0, SelectMode.SelectRead))
                    return;
                int n = socket.Receive(_buffer);
                // A readable socket that returns no bytes means the peer closed the connection.
                if (n <= 0)
                {
                    lost(socket);
                    return;
                }
                for (int i = 0; i < n; i++)
                    _stream.Add(_buffer[i]);
            }
            catch (Exception)
            {
                lost(socket);
                return;
            }
            while (_stream.Count >= HeadLen)
            {
                // Example: header bytes 00 00 00 18 give a len of 24. With 30 bytes buffered, 24
                // become one packet and 6 remain; with 20 buffered, the loop waits for more.
                uint len = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(_stream.GetRange(0, 4).ToArray(), 0));
                if (len < HeadLen)
                {
                    lost(socket);
                    return;
                }
                if (_stream.Count < len)
                    break;
                byte[] data = _stream.GetRange(0, (int)len).ToArray();
                _stream.RemoveRange(0, (int)len);
                INetManager mgr = MonoManagerBase<NetManager, INetManager>.instance;
                RecvPacket packet = mgr.getPacket();
                // packet.data keeps the whole message, header included; only the id is decoded
                // here.
                packet.nMsgId = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, 4));
                packet.data = data;
                mgr.recvData(packet, server.nType);
            }
        }

        private void lost(Socket socket)
        {
            if (_socket != socket)
                return;
            _socket = null;
            socket.Close();
            setStatus(NET_STATE.DISCONNECT);
        }

        public void close()
        {
            Socket socket = _socket;
            _socket = null;
            if (socket != null)
                socket.Close();
            // Unlike setStatus, this does not raise statusChg, so a close is not flagged as a
            // state change.
            status = NET_STATE.CLOSED;
        }
    }
}
