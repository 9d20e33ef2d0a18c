/*
 * Base handler for received messages: the public onRecv stores the type and raw bytes, then calls
 * the overridable parameterless onRecv, which succeeds by default.
 */
using FishStructs;

namespace ValbeRo
{
    public class RecvmsgBase : IRecvMsg
    {
        public MsgType msgid;
        public MsgHead msgBody;
        protected byte[] msgdata;

        public virtual bool onRecv(MsgType id, byte[] msg)
        {
            msgid = id;
            msgdata = msg;
            return onRecv();
        }

        protected virtual bool onRecv()
        {
            return true;
        }

        public virtual bool isSucc(uint result)
        {
            return false;
        }
    }
}
