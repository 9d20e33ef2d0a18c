/*
 * Applies a package change notice by writing each listed item's new count onto its matching props
 * entry in DataProps.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvBackpackModelChange : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoPackageInfoChangeNotify info = new FishStructs.protoPackageInfoChangeNotify(msgdata);

            for (int i = 0; i < info.packageList.Count; i++)
            {
                PropsInfo prop = DataProps.instance.GetPropsInfoByItemTypeID(info.packageList[i].itemTypeId);
                // Item type ids with no props entry are skipped, and a found count is overwritten
                // rather than added to.
                if (prop != null)
                {
                    prop.PropsCount = info.packageList[i].num;
                }
            }

            return true;
        }
    }
}
