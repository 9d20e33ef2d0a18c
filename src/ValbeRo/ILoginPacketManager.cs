/*
 * Registers outgoing message types by generic type and incoming ones by MsgType, each with a
 * matching removal.
 */
using FishStructs;

namespace ValbeRo
{
    public interface ILoginPacketManager
    {
        void addSendMsg<T>()
            where T : ReqmsgBase, new();

        void removeSendMsg<T>()
           where T : ReqmsgBase, new();

        void addRecvMsg(MsgType type);

        void removeRecvMsg(MsgType type);
    }
}
