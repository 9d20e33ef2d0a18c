/*
 * Load-user-data request of twelve fields: eight uint, two signed int and two strings. packData
 * writes them in declaration order between the MsgHead header and tail, and getData reads the same
 * order after the header, so adding, removing or moving a field means editing both lists together
 * to keep every later field aligned.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLoadUserDataReq : MsgHead
    {
        public uint gamesvrId;
        public uint uin;
        public int new_user;
        public int dup_flag;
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
            // new_user and dup_flag are signed int, so they go through the int overload rather
            // than the uint one.
            ba.write(new_user);
            ba.write(dup_flag);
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
            ba.read(ref dup_flag);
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
