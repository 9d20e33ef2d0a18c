/*
 * Applies a balance change from the server to the local account, but only when the response
 * concerns the current player. The type field selects which balance the number overwrites.
 */
using ValbeRo;
using QWData;
using LitJson;
using UnityEngine;

/************************************************************************/
/*   金币或者钻石数量变更返回                                            */
/************************************************************************/
namespace DaldaDor
{
    public class RecvAccountInfo : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.AccountRespone rsp = new FishStructs.AccountRespone(msgdata);

            // A response for any other uin changes nothing and returns false.
            if (!ManagerBase<AccountManger, IAccountManger>.instance.IsSelf(rsp.uin))
            {
                return false;
            }

            // A type other than coin or bank coin is ignored but still returns true.
            if (rsp.type == (uint)FishStructs.AccountRespone.ENUM_TYPE.ENUM_COIN)
            {
                ManagerBase<AccountManger, IAccountManger>.instance.SetCoin(rsp.number);
            }
            else if (rsp.type == (uint)FishStructs.AccountRespone.ENUM_TYPE.ENUM_BANKCOIN)
            {
                ManagerBase<AccountManger, IAccountManger>.instance.SetBankCoin(rsp.number);
            }

            return true;
        }

    }

}
