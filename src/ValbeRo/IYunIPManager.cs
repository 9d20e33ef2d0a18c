/*
 * Checks and initialises Yun use, and receives user group info.
 */
using UnityEngine;
using FishStructs;

namespace ValbeRo
{
    public interface IYunIPManager
    {
        bool isUseYun();
        bool InitYun();
        void OnRecvGroup(UserGroupInfo[] data);
    }
}
