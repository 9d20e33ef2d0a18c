/*
 * Backpack contract: request the list and store the received package info list.
 */
using System.Collections.Generic;
using FishStructs;
using LanvoVex;
using QWData;

namespace ValbeRo
{
    public interface IBackpackManager
    {
        void SetBackpackInfoList(List<PackageInfo> packageInfoList);
        void ReqBackpackList();
    }
}
