/*
 * User level contract: init, query, handle level-up notifies, and set the level for a given uin.
 */
using System;
using FishStructs;
using QWData;
using UnityEngine;

namespace ValbeRo
{
    public interface IUserLevelManager
    {
        void init();
        void queryUserLevel();
        void onUserLevelUp(protoUserLevelUpNotify msg);
        void setUserlevel(UInt32 uin, UInt32 level);
    }
}
