/*
 * VIP recharge contract: it checks for server data by type, gets an item by recharge id, and
 * requests items by type with a cache flag and a callback.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

public interface IVipRechargeManager
{
    bool HasServerData(VipRechargeType type);
    VipRechargeItem getVipRechargeItem(int rechargeId);
    void ReqVipRechargeItems(VipRechargeType type, bool useCache, OnVipRechargeItemsGotten gottonCallback);
}
