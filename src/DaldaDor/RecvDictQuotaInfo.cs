/*
 * Reads a quota reply and copies value and point into the backpack's exchange scale, only from the
 * first entry and only when its type is 6.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvDictQuotaInfo : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoDictQuotaInfoResponse info = new FishStructs.protoDictQuotaInfoResponse(msgdata);
            // An empty list leaves the exchange scale unchanged, and entries after the first are
            // never read.
            if (info.infoList.Count > 0)
            {
                FishStructs.DictQuotaInfo infoDict = info.infoList[0];

                if (infoDict.type == 6)
                {
                    DataBackpack.instance.ExchangeScale.value = infoDict.value;
                    DataBackpack.instance.ExchangeScale.point = infoDict.point;
                }
            }
            return true;
        }
    }
}
