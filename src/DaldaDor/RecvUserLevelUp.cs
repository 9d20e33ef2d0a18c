/*
 * Decodes a level-up notice and passes it to the user-level manager, which acts only when it is
 * for the local player.
 */
using ValbeRo;

namespace DaldaDor
{
    public class RecvUserLevelUp : RecvmsgBase
    {
        override protected bool onRecv()
        {
            FishStructs.protoUserLevelUpNotify msg = new FishStructs.protoUserLevelUpNotify(msgdata);

            ManagerBase<UserLevelManager, IUserLevelManager>.instance.onUserLevelUp(msg);

            return true;
        }
    }
}
