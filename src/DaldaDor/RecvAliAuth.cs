/*
 * Handles the server's reply to an Ali authorization request and records whether the current user
 * passed it.
 */
using FishStructs;
using QWData;

namespace DaldaDor
{
    public class RecvAliAuth : ValbeRo.RecvmsgBase
    {
        public RecvAliAuth()
            : base()
        {

        }

        protected override bool onRecv()
        {
            protoClientAliAuthResp msg = new protoClientAliAuthResp(msgdata);
            // Replies for another uin are rejected.
            if (msg.uin != DataModule<DataUser>.instance.uin)
                return false;

            DataModule<DataUser>.instance.isLegal = (msg.result == 0);
            return true;
        }
    }
}
