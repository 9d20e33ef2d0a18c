/*
 * Receiver contract that takes a message id and raw bytes and returns a bool.
 */
using FishStructs;
using DaldaDor;
using UnityEngine;

namespace ValbeRo
{
    public interface IPacketRecver
    {
        bool onRecvPacket(MsgType id, byte[] data);
    }
}
