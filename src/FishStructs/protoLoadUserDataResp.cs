/*
 * Load-user-data response with eleven fields, the request's list without dup_flag: eight uint, the
 * signed new_user and two strings. packData writes them in declaration order between the MsgHead
 * header and tail, and getData reads them back after the header in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLoadUserDataResp : MsgHead
    {
        public uint gamesvrId;
        public uint uin;
        public int new_user;
        public uint source;
        public uint version;
        public uint sessionId;
        public uint clientIp;
        public string szDevice;
        public string szChannel;
        public uint proxyId;
        public uint channelId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(gamesvrId);
            ba.write(uin);
            // With no dup_flag, source comes right after new_user, so parsing these bytes with the
            // request class would misalign every later field.
            ba.write(new_user);
            ba.write(source);
            ba.write(version);
            ba.write(sessionId);
            ba.write(clientIp);
            ba.write(szDevice);
            ba.write(szChannel);
            ba.write(proxyId);
            ba.write(channelId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref gamesvrId);
            ba.read(ref uin);
            ba.read(ref new_user);
            ba.read(ref source);
            ba.read(ref version);
            ba.read(ref sessionId);
            ba.read(ref clientIp);
            ba.read(ref szDevice);
            ba.read(ref szChannel);
            ba.read(ref proxyId);
            ba.read(ref channelId);
        }
    }
}
