/*
 * Holds a login request made of eight strings, serialized as the header, the strings in
 * declaration order, and the tail. getData reads the header and then the same eight strings in the
 * same order, so the write and read sequences must stay aligned.
 */
namespace FishStructs
{
    /// <summary>
    /// 咪咕登陆请求信息
    /// </summary>
    public class MiGuLoginRequest : MsgHead
    {
        public string userId;
        public string key;
        public string cpId;
        public string cpServiceId;
        public string channelId;
        public string p;
        public string region;
        public string Ua;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // The order from userId to Ua is the wire layout; a write moved here must also be
            // moved in getData, or each later string ends up in the wrong field.
            packHeader(ba);
            ba.write(userId);
            ba.write(key);
            ba.write(cpId);
            ba.write(cpServiceId);
            ba.write(channelId);
            ba.write(p);
            ba.write(region);
            ba.write(Ua);
            packTail(ba);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            // Reading mirrors packData's order exactly, each string going into the field written
            // at the same position.
            getHeader(ba);
            ba.read(ref userId);
            ba.read(ref key);
            ba.read(ref cpId);
            ba.read(ref cpServiceId);
            ba.read(ref channelId);
            ba.read(ref p);
            ba.read(ref region);
            ba.read(ref Ua);
        }
    }
}
