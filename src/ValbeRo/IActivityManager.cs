/*
 * Activity flow contract: request the list, handle the list and detail replies, and switch to
 * another activity type.
 */
using FishStructs;
using LitJson;
using UnityEngine;

namespace ValbeRo
{
    public interface IActivityManager
    {
        void ReqActivityList();
        void RecvActivityList();
        void RecvActivityDetail();

        void SwitchActivity(ActivityType type);
    }
}
