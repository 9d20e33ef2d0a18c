// Stand-in server: one client connection. Messages are framed and checked with the game's own
// MsgHead, ByteArray and CRC64 code; each request goes to its handler by protocol id.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using FishStructs;

namespace GameServer
{
    public class Session
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly object _sendLock = new object();
        public readonly Role Role;
        public readonly State State;
        public Account Account;

        public Session(TcpClient client, Role role, State state)
        {
            _client = client;
            _stream = client.GetStream();
            Role = role;
            State = state;
        }

        public IPAddress RemoteAddress { get { return ((IPEndPoint)_client.Client.RemoteEndPoint).Address; } }

        public void Run()
        {
            try
            {
                Handlers.OnConnect(this);
                byte[] head = new byte[4];
                while (ReadFully(head, 0, 4))
                {
                    int len = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0));
                    if (len < 16) break;
                    byte[] data = new byte[len];
                    Array.Copy(head, data, 4);
                    if (!ReadFully(data, 4, len - 4)) break;
                    if (!Crc64.CRC64.CheckCrc64(data))
                    {
                        Console.WriteLine("dropped a message that failed its checksum");
                        continue;
                    }
                    MsgHead header = new MsgHead();
                    header.getData(new ByteArray(data));
                    Handlers.Handle(this, (MsgType)header.protocol_id, data);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            State.GoOffline(this);
            _client.Close();
            Handlers.OnDisconnect(this);
        }

        private bool ReadFully(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = _stream.Read(buffer, offset, count);
                if (n <= 0) return false;
                offset += n;
                count -= n;
            }
            return true;
        }

        public void Send(MsgType type, MsgHead msg)
        {
            msg.protocol_id = (uint)type;
            msg.check_data = 0;
            ByteArray ba = new ByteArray();
            msg.packData(ba);
            byte[] data = ba.getBytes();
            lock (_sendLock) _stream.Write(data, 0, data.Length);
        }
    }
}
