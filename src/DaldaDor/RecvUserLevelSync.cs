/*
 * Decodes a level sync message and applies each listed uin and level through the user-level
 * manager; an empty list changes nothing.
 */
using ValbeRo;

namespace DaldaDor
{
    public class RecvUserLevelSync : RecvmsgBase
    {
        override protected bool onRecv()
        {
            FishStructs.protoUserLevelSync msg = new FishStructs.protoUserLevelSync(msgdata);
            foreach (FishStructs.LevelInfo info in msg.vecUserLevel)
            {
                // setUserlevel skips any uin for which the room lookup gives no live user.
                ManagerBase<UserLevelManager, IUserLevelManager>.instance.setUserlevel(info.uin, info.level);
            }
            return true;
        }
    }
}
