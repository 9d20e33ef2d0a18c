/*
 * Message reporting a nickname change for a uin. packData writes the header, uin, oldNick, newNick
 * and the tail. getData reads the header, uin, oldNick and then newNick.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace FishStructs
{
    public class protoGameSyncNick : MsgHead
    {
        public uint uin;

        /// <summary>
        /// Both nicks use the same string overload, so swapping their order would swap old and new
        /// when read.
        /// </summary>
        public string oldNick;

        public string newNick;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(oldNick);
            ba.write(newNick);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref oldNick);
            ba.read(ref newNick);
        }
    }
}
