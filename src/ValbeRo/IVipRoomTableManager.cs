/*
 * Declares a callback for VIP recharge item lists and a request and receive pair for the VIP room
 * list; the receive handler takes no arguments.
 */
using System.Collections.Generic;
using UnityEngine;
using FishStructs;

namespace ValbeRo
{
    /// <summary>
    /// 获得VIP房状态回调
    /// </summary>
    /// <param name="itemList"></param>
    public delegate void OnVipRechargeItemsGotten(List<QWData.VipRechargeItem> itemList);

    public interface IVipRoomTableManager
    {
        void ReqVipRoomList();

        void OnRecvVipRoomTable();
    }
}
