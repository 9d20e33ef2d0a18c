/*
 * Decodes the package list reply from msgdata, hands the whole list to BackpackManager, then
 * raises a payload-free UI event so listeners reread the backpack.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvBackpackList : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoPackageInfoResponse info = new FishStructs.protoPackageInfoResponse(msgdata);

            BackpackManager.instance.SetBackpackInfoList(info.packageList);

            EventSystem.sendEvent(Event_UI.recvBackpackListChange, null);

            return true;
        }
    }
}
