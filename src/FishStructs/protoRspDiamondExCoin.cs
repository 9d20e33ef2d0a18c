/*
 * Packs and unpacks two uint values, result then coin: packData surrounds them with the inherited
 * header and tail, and getData reads them back after the header in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /// <summary>
    /// 钻石兑换金币
    /// </summary>
    public class protoRspDiamondExCoin : MsgHead
    {
        public protoRspDiamondExCoin() { }
        public protoRspDiamondExCoin(byte[] data) { getData(new ByteArray(data)); }

        public uint result;
        public uint coin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(coin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref coin);
        }
    }
}
