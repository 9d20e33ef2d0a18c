/*
 * Debugger wrapper: adds keyed system info under a group that has a fixed default name, removes
 * groups and toggles the debugger.
 */
using SRDebugger;
using UnityEngine;

namespace ValbeRo {
    public interface ISRDebugManager {
        void AddSystemInfo(string strKey, object data, string strGroup = "CrazyFish");
        void RemoveGroup(string strGroup);
        void Enable(bool flag);
    }
}
