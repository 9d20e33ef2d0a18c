/*
 * Decodes a user-level response from the received bytes and hands it unchanged to the account
 * manager, always reporting the message as handled.
 */
using ValbeRo;

namespace DaldaDor
{
    public class RecvUserLevel : RecvmsgBase
    {
        override protected bool onRecv()
        {
            FishStructs.protoUserLevelResponse msg = new FishStructs.protoUserLevelResponse(msgdata);
            ManagerBase<AccountManger, IAccountManger>.instance.SetUserLevelResponse(msg);

            return true;
        }
    }
}
