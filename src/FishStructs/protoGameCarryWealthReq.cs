/*
 * Message carrying a user's holdings: uin, a long coin amount, int ticket and money, and six int
 * reserve fields. packData writes them in declaration order between header and tail. getData reads
 * them back in the same order.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace FishStructs
{
    public class protoGameCarryWealthReq : MsgHead
    {
        public uint uin;
        /// <summary>
        /// coin is the only long here, so it goes through a different write and read overload than
        /// the uint and int fields around it.
        /// </summary>
        public long coin;
        public int ticket;
        public int money;
        /// <summary>
        /// The six reserve fields are always written and read in sequence, so removing or
        /// reordering any of them changes the layout the other side expects.
        /// </summary>
        public int reserve1;
        public int reserve2;
        public int reserve3;
        public int reserve4;
        public int reserve5;
        public int reserve6;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(coin);
            ba.write(ticket);
            ba.write(money);
            ba.write(reserve1);
            ba.write(reserve2);
            ba.write(reserve3);
            ba.write(reserve4);
            ba.write(reserve5);
            ba.write(reserve6);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref coin);
            ba.read(ref ticket);
            ba.read(ref money);
            ba.read(ref reserve1);
            ba.read(ref reserve2);
            ba.read(ref reserve3);
            ba.read(ref reserve4);
            ba.read(ref reserve5);
            ba.read(ref reserve6);
        }
    }
}
