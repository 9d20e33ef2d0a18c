/*
 * Chooses the player icon from a picture response and stores it on the account manager. The
 * default flag sets the localized default entry, any unlisted flag sets the response data
 * directly, and the verified flag runs a fallback chain and then marks the account verified.
 */
using ValbeRo;
using QWData;
using LitJson;
using UnityEngine;

/************************************************************************/
/*    图片响应协议                                                                  */
/************************************************************************/
namespace DaldaDor
{
    public class RecvPlayerPic : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.GetPlayerPicRespone rsp = new FishStructs.GetPlayerPicRespone(msgdata);

            string val = string.Empty;

            switch (rsp.flag)
            {
                case (uint)FishStructs.GetPlayerPicRespone.FLAG.DEFAULT_PIC:
                    ManagerBase<AccountManger, IAccountManger>.instance.SetIcon(LanguageManager.getValue(130142));
                    return true;

                case (uint)FishStructs.GetPlayerPicRespone.FLAG.VERIFIED:
                    break;

                default:
                    ManagerBase<AccountManger, IAccountManger>.instance.SetIcon(rsp.data);
                    return true;
            }

            //优先使用头像编号
            val = ManagerBase<AccountManger, IAccountManger>.instance.getHeadImage();

            if (StringTools.IsNullOrEmpty(val))
            {
                val = rsp.data;
            }

            //没有找到图片的时候 使用默认图片
            if (StringTools.IsNullOrEmpty(val))
            {
                val = LanguageManager.getValue(130142);
            }

            ManagerBase<AccountManger, IAccountManger>.instance.SetIcon(val);
            // Only the verified path sets isVerify, because the other two paths return before
            // reaching it.
            ManagerBase<AccountManger, IAccountManger>.instance.isVerify = true;

            return true;
        }
    }
}
