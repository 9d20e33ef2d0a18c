/*
 * Received-message handler that takes a message id and raw bytes and returns a bool.
 */
namespace ValbeRo
{
    public interface IRecvMsg
    {
        bool onRecv(FishStructs.MsgType id, byte[] msg);
    }
}
