/*
 * Red-dot badge hub. It fetches and sets dot status through request and receive pairs, and hands
 * out data items per type and group. It also broadcasts show and count events per group, and
 * creates senders and receivers bound to a type, a parent Transform and an optional position.
 */
using FishStructs;
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo
{
    /// <summary>
    /// The group defaults to RedDotGroup.Default; SendEvent's int overload has the same parameter
    /// list, so it can be assigned to this delegate.
    /// </summary>
    public delegate void OnSendEvent(int type, bool show, int count, RedDotGroup group = RedDotGroup.Default);

    public interface IRedDotManager
    {
        void ReqRedDotInfo();

        void RecvRedDotInfo(List<RedPointInfo> info);

        void ReqSetRedDotStatus(int type, int id, int status, int clearFlag);

        void RecvSetRedDotStatus(int result);

        /// <summary>
        /// Each of these overloads takes the type as either an int or a RedDotType, as SendEvent
        /// and CreateSender also do.
        /// </summary>
        RedDotItem GetDataItem(int type, RedDotGroup group);

        RedDotItem GetDataItem(RedDotType type, RedDotGroup group);

        void SendEvent(int type, bool show, int count, RedDotGroup group);

        void SendEvent(RedDotType type, bool show, int count, RedDotGroup group);

        IRedDotRecver CreateRecver(RedDotType type, Transform parent, RedDotGroup group);

        IRedDotRecver CreateRecver(RedDotType type, Transform parent, Vector2 pos, RedDotGroup group);

        IRedDotSender CreateSender(RedDotType type);

        IRedDotSender CreateSender(int type);

        IRedDotRecver CreateRecver(Transform parent);

        IRedDotRecver CreateRecver(Transform parent, Vector2 pos);

        IRedDotRecver CreateRecver(int type, Transform parent);

        IRedDotRecver CreateRecver(int type, Transform parent, Vector2 pos, RedDotGroup group);

        SwitchDefine GetReddotSwitch(RedDotType type);
    }
}
