/*
 * Holds the gift advertisement reply: an icon string, an action code and a content string, written
 * and read in that order after the header.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoQueryAdResponse
     *
     * 赠送广告信息响应
     *
     *----------------------------------------------------------------------*/
    public class protoQueryAdResponse : MsgHead
    {
        public string icon;        // 广告图标
        /// <summary>
        /// action sits between the two strings, so reading it out of order would shift content onto
        /// the wrong bytes.
        /// </summary>
        public uint action;        // 0：赠送渔票，1：转账鱼币
        public string content;     // 内容

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(icon);
            ba.write(action);
            ba.write(content);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref icon);
            ba.read(ref action);
            ba.read(ref content);
        }
    } // class protoQueryAdResponse
}// namespace FishStructs
