/*
 * Packet routing contract: addUnPacket registers an IRecvMsg type for each message id,
 * onRecvPacket takes an int id and raw bytes, and packet receivers can be added or removed.
 */
namespace ValbeRo {
    /// <summary>
    /// 消息处理
    /// </summary>
    public interface IPacketManager {
        /// <summary>
        /// The new() constraint lets an implementation create T with new T().
        /// </summary>
        void addUnPacket<T>(FishStructs.MsgType id) where T : IRecvMsg, new();

        // 接收消息回调
        bool onRecvPacket(int id, byte[] data);

        void AddPacketRecver(IPacketRecver Recver);
        void RemovePacketRecver(IPacketRecver Recver);
    }
}
