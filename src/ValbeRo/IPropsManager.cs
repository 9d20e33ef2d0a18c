/*
 * Props request contract covering loading, wearing, compounding and selling props, and sending
 * torpedoes at a list of fish. It also covers presenting props: the condition, target user info, a
 * check, the present itself with a password, and present records.
 */
using QWData;
using System.Collections.Generic;
using UnityEngine;
using FishStructs;

namespace ValbeRo
{
    public interface IPropsManager 
    {
        void ReqProps();

        void ReqItemWear(PropsType propsType, EquipOperateType operateType);

        void ReqItemCompound(PropsType propsType, PropsType targetPropsType, uint count);

        void SellProps(uint itemTypeId, uint count);

        void SendTorpedo(uint itemTypeId, List<uint> fishList);
        void ReqPresentCondition();
        void ReqUserInfo(uint uin);
        void ReqPresentPropsCheck(uint torpedoCount, PropsType propsType);
        void ReqPresentProps(uint targetUin, uint torpedoCount, PropsType propsType, string pwd);
        void ReqPresentRecord(PresentRecodeType type);
    }
}
