/*
 * Implements ISRDebugManager as a manager singleton. init, Enable, AddSystemInfo and RemoveGroup
 * all return without using their arguments, so writes from SRDebugDataGroup produce no effect
 * here.
 */
using System;
using Object = UnityEngine.Object;

namespace ValbeRo
{
    public class SRDebugManager : ManagerBase<SRDebugManager, ISRDebugManager>, ISRDebugManager
    {

        public override void init()
        {

        }

        public void Enable(bool flag)
        {
        }

        public void AddSystemInfo(string strKey, object data, string strGroup = "CrazyFish")
        {
            return;
        }


        public void RemoveGroup(string strGroup)
        {
            return;
        }
    }
}
