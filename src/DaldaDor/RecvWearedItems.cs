/*
 * Sets the equipped barbette type on DataProps from the first item of a worn items reply, or to
 * TYPE_UNKNOWN when the list is empty.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvWearedItems : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoWearedItemsResponse response = new FishStructs.protoWearedItemsResponse(msgdata);

            if (response.itemList.Count > 0)
            {
                // The entry is cast to int and then to PropsType, and items after the first are
                // ignored.
                DataProps.instance.EquipBarbetteType = (PropsType)(int)response.itemList[0];
            }
            else
            {
                DataProps.instance.EquipBarbetteType = PropsType.TYPE_UNKNOWN;
            }
            return true;
        }
    }
}
