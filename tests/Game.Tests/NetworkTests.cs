using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FishStructs;
using UnityEngine;
using ValbeRo;
using Xunit;

[Collection("Program")]
public class NetworkTests
{
    private const uint GoodIp = 0x281E140Au; // 10.20.30.40, low byte first
    private const uint BadIp = 0x50463C32u;  // 50.60.70.80

    /// <summary>Every CLIENT_IP_RESPONE that PacketManager hands on to its decoder.</summary>
    private class IpRecorder : IPacketRecver
    {
        public readonly List<uint> ips = new List<uint>();

        public bool onRecvPacket(MsgType id, byte[] data)
        {
            if (id == MsgType.CLIENT_IP_RESPONE)
                ips.Add(new ClientIpRespone(data).ip);
            return true;
        }
    }

    private static byte[] Pack(uint ip)
    {
        ClientIpRespone msg = new ClientIpRespone { protocol_id = (uint)MsgType.CLIENT_IP_RESPONE, ip = ip };
        ByteArray ba = new ByteArray();
        msg.packData(ba);
        return ba.getBytes();
    }

    /// <summary>
    /// Connects NetManager, as the verification-code server (no manager sends anything when it
    /// connects), to a loopback listener and hands the far end of the connection to talk; the
    /// address that the program had learnt from its IP server is put back afterwards.
    /// </summary>
    private static void WithFarEnd(IpRecorder recorder, Action<TcpClient> talk)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        ManagerBase<PacketManager, IPacketManager>.instance.AddPacketRecver(recorder);
        INetManager net = MonoManagerBase<NetManager, INetManager>.instance;
        uint ip = ClientInfo.instance.uIp;
        string strIp = ClientInfo.instance.strIp;
        try
        {
            net.connect("127.0.0.1", port, SEVER_TYPE.VERIFY_CODE_SERVER);
            using (TcpClient far = listener.AcceptTcpClient())
            {
                Assert.True(ProgramFixture.RunUntil(() => net.isConn(SEVER_TYPE.VERIFY_CODE_SERVER), 20), "the client never connected");
                talk(far);
            }
        }
        finally
        {
            ManagerBase<PacketManager, IPacketManager>.instance.RemovePacketRecver(recorder);
            net.DisConnect(SEVER_TYPE.VERIFY_CODE_SERVER);
            listener.Stop();
            ClientInfo.instance.uIp = ip;
            ClientInfo.instance.strIp = strIp;
        }
    }

    [Fact]
    public void MessagesCutFromTheStreamReachTheirDecoderAndOneWithAChangedByteIsDropped()
    {
        byte[] bad = Pack(BadIp);
        bad[17] ^= 0x40; // a byte of the body: the length still frames it, the checksum no longer fits
        uint changedIp = new ClientIpRespone(bad).ip;
        byte[] good = Pack(GoodIp);
        byte[] stream = bad.Concat(good).ToArray();

        IpRecorder recorder = new IpRecorder();
        WithFarEnd(recorder, far =>
        {
            // Pieces that cut the first head, join the end of the first message to the start of
            // the second, and cut the second's body.
            int[] cuts = { 0, 3, 13, bad.Length + 6, stream.Length - 2, stream.Length };
            NetworkStream ns = far.GetStream();
            for (int i = 0; i + 1 < cuts.Length; i++)
            {
                ns.Write(stream, cuts[i], cuts[i + 1] - cuts[i]);
                ProgramFixture.RunUntil(() => false, 0.05);
            }

            Assert.True(ProgramFixture.RunUntil(() => recorder.ips.Contains(GoodIp), 20), "the whole message never reached its decoder");
            // The decoder that UnpacketRegister bound to CLIENT_IP_RESPONE (RecvClientIp) ran.
            Assert.Equal(GoodIp, ClientInfo.instance.uIp);
            Assert.Equal("10.20.30.40", ClientInfo.instance.strIp);
        });
        Assert.Equal(1, recorder.ips.Count(ip => ip == GoodIp));
        Assert.DoesNotContain(changedIp, recorder.ips);
        Assert.DoesNotContain(BadIp, recorder.ips);
    }

    // NetManager's worker thread cuts and queues what it reads while the main loop dispatches:
    // a burst must still reach the decoders whole, each message once and in order.
    [Fact]
    public void ABurstOfMessagesReachesTheDecoderEachOnceInOrder()
    {
        const int count = 20000;
        List<uint> sent = Enumerable.Range(0, count).Select(i => 0xA0000000u + (uint)i).ToList();
        byte[] stream = sent.SelectMany(Pack).ToArray();

        IpRecorder recorder = new IpRecorder();
        WithFarEnd(recorder, far =>
        {
            far.GetStream().Write(stream, 0, stream.Length);
            // Frames as fast as the host can run them, until all arrived or none came for 2 s.
            Stopwatch idle = Stopwatch.StartNew();
            int seen = 0;
            while (recorder.ips.Count < count && idle.Elapsed.TotalSeconds < 2)
            {
                EngineHost.Frame();
                if (recorder.ips.Count != seen) { seen = recorder.ips.Count; idle.Restart(); }
            }
        });
        List<uint> burst = recorder.ips.Where(ip => ip >= 0xA0000000u).ToList();
        if (!burst.SequenceEqual(sent))
        {
            // A burst that came out wrong leaves NetManager's queues torn, which would break the
            // tests after this one: the program gets a fresh NetManager.
            NetManager torn = MainController.instance.mgrList.getMonoManager<NetManager>();
            torn.release();
            MainController.instance.mgrList.removeMonoManager<NetManager>();
            UnityEngine.Object.DestroyImmediate(torn.gameObject);
        }
        Assert.Equal(sent.Count, burst.Count);
        Assert.Equal(sent, burst);
    }
}
