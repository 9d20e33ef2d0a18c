/*
 * Handles the server's reply to an account-update request. The message is decoded from msgdata; a
 * flag of 1 counts as success, and any other flag is passed on as a failure code. On success the
 * reply's type is mapped back to UserInfoUpdateOperateCodeType, the account manager is told, and a
 * localized confirmation may be shown. On failure a notice is picked by the failure code. onRecv
 * returns true on both paths.
 */
using FishStructs;
using QWData;
using ValbeRo;
using QWUI;

public class RecvUpdateUserInfo : RecvmsgBase
{
    protected override bool onRecv()
    {
        UpdateAcctInfoRespone _msg = new UpdateAcctInfoRespone(this.msgdata);
        // Only flag 1 is success; for example, flag 1 with the UpdateNick type shows the nickname
        // message, while a flag such as 0 goes to onFail with 0 as the code.
        if (_msg.flag == 1)
        {
            // The reply's type field, not its flag, is passed here, and onSuccuss reads it as an
            // operation type despite its parameter name.
            this.onSuccuss(_msg.type);
        }
        else
        {
            this.onFail(_msg.flag);
        }
        return true;
    }

    private void onSuccuss(uint errCode)
    {
        // None is given as the fallback; the switch below has no None case, so a None result shows
        // no message.
        UserInfoUpdateOperateCodeType type = GlobalTool.getEnumValue<UserInfoUpdateOperateCodeType>((int)errCode, UserInfoUpdateOperateCodeType.None);
        // The account manager is notified before the switch and for every type, including ones
        // that show no message.
        ManagerBase<AccountManger, IAccountManger>.instance.OnUpdateUserInfo(type);
        switch (type)
        {
            case UserInfoUpdateOperateCodeType.BindPhone:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue("bind_phone_succ"), null);
                Singleton<LogManager, ILogManager>.instance.BindSucc();
                break;
            case UserInfoUpdateOperateCodeType.UpdateNick:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue("changeNickSucces"), null);
                break;
            case UserInfoUpdateOperateCodeType.UpdatePassword:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue("changePswSucces"), null);
                break;
            // Both verification-code requests share one message and return instead of break;
            // nothing follows the switch, so the result is the same.
            case UserInfoUpdateOperateCodeType.GetMsisdVerifyCode:
            case UserInfoUpdateOperateCodeType.GetEMailVerifyCode:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue("verifyCodeSendSucces"), null);
                return;
            // Email binding reuses the bind_phone_succ text key and, unlike BindPhone, does not
            // call BindSucc on the log manager.
            case UserInfoUpdateOperateCodeType.BindEmail:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue("bind_phone_succ"), null);
                break;
        }
    }

    /// <summary>
    /// errCode here is the reply's flag, cast to UserInfoUpdateResultCodeType; each case shows the
    /// error-code manager's text for that code in the UserInfoUpdate group.
    /// </summary>
    private void onFail(uint errCode)
    {
        switch ((UserInfoUpdateResultCodeType)errCode)
        {
            case UserInfoUpdateResultCodeType.NickRepeat:
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.LessMoney:                
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                // LessMoney also shows a second notice, chosen by the TOPPANEL_DIAMOND switch flag
                // read with false as its second argument.
                if (DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_DIAMOND, false))
                {
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(""), null);
                }
                else
                {
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue("changeNickLessMoneyTip"), null);
                }
                break;

            case UserInfoUpdateResultCodeType.OldPasswordErr:
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.VerifyCodeErr:
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.GetMobileIdentifyErr:
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.GetMailIdentifyErr:
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.GetMobileIdAndPasswordErr:               
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.SetPictureErr:
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.NickEmpty:                
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;

            case UserInfoUpdateResultCodeType.NickIllege:               
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;
            case UserInfoUpdateResultCodeType.LessCoin:                
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;
            // Codes with no case above land here and get the same error-code lookup as the listed
            // ones, so a new code still shows a notice.
            default:
                MessageNotify.instance.showMessageNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg((int)errCode, ErrorGroup.UserInfoUpdate), null);
                break;
        }
    }
}
