/*
 * Decodes the new-user gift status response and forwards it to the novice package manager as a
 * flag. Any nonzero newuser value counts as true and zero counts as false.
 */
using ValbeRo;
using QWData;
using LitJson;
using UnityEngine;

/************************************************************************/
/*   查询新手礼包领取响应                                                                   */
/************************************************************************/
namespace DaldaDor
{
    public class RecvQueryNewUserGift : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.protoNewUserGiftStatusResponse rsp = new FishStructs.protoNewUserGiftStatusResponse(msgdata);
            MonoManagerBase<NovicePackageManager, INovicePackageManager>.instance.OnRecvNewUserGiftInfo(rsp.newuser != 0);
            return true;
        }
    }

}
