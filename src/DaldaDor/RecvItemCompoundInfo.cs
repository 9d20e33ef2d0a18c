/*
 * Converts each compound entry of the reply into an ItemCompoundNeedInfo holding the target item
 * type and three material type and count pairs, and stores it in the list on DataProps.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvItemCompoundInfo : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoItemCompoundInfoResponse response = new FishStructs.protoItemCompoundInfoResponse(msgdata);

            for (int i = 0; i < response.infoList.Count; i++)
            {
                FishStructs.CompoundInfo compoundInfo = response.infoList[i];
                ItemCompoundNeedInfo needInfo = new ItemCompoundNeedInfo();

                needInfo.itemTypeId = compoundInfo.itemTypeId;

                needInfo.material1 = compoundInfo.Material1;
                needInfo.num1       = compoundInfo.MtrNum1;

                needInfo.material2 = compoundInfo.Material2;
                needInfo.num2       = compoundInfo.MtrNum2;

                needInfo.material3 = compoundInfo.Material3;
                needInfo.num3       = compoundInfo.MtrNum3;

                // Each entry is added to whatever the list already holds, so one reply with two
                // entries adds two items, and an empty reply adds nothing.
                DataProps.instance.ItemCompoundNeedInfoList.Add(needInfo);
            }
            return true;
        }
    }
}
