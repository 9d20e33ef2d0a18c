/*
 * Handles the server closing the client connection by passing a callback to the main controller's
 * error-scene jump. That callback turns off game server auto reconnect, maps the error code to a
 * disconnect type, logs it, attaches a confirm action for some types, and shows the matching error
 * text.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvClientClose : ValbeRo.RecvmsgBase
    {
        public RecvClientClose()
            : base()
        {

        }

        protected override bool onRecv()
        {
            // The disconnect handling does not run here; fw is passed to JumpErrorScene as a
            // callback, and onRecv reports the message as handled at once.
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.JumpErrorScene(fw);
            return true;
        }

        private void fw()
        {
            MonoManagerBase<ConnectManager, IConnectManager>.instance.GameServerAutoReconnect = false;

            CloseClientErrorRespone msg = new CloseClientErrorRespone(msgdata);
            // Codes with no matching enum value fall back to UNKONWN, which gets no confirm button
            // here but still shows the error text below.
            DisConnectType type = GlobalTool.getEnumValue<DisConnectType>(msg.error_code, DisConnectType.UNKONWN);

            Singleton<LogManager, ILogManager>.instance.onDisconnect(type.ToString() + " " + (int)type);

            // Change-account and wrong-password closes, and account-not-found when canChangUser
            // allows it, offer ChangeUser with text 122050; illegal-protocol, other-place-login
            // and server-kicked offer AutoRelogin with text 171030030.
            if (type == DisConnectType.CHANGE_ACCOUNT)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,
                        LanguageManager.getValue(122050), ManagerBase<LoginManager, ILoginManager>.instance.ChangeUser);
            }
            else if (type == DisConnectType.ACCOUNT_NOT_FOUND)
            {
                if (ManagerBase<LoginManager, ILoginManager>.instance.canChangUser())
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,
                        LanguageManager.getValue(122050), ManagerBase<LoginManager, ILoginManager>.instance.ChangeUser);
                }
            }
            else if (type == DisConnectType.ILLEGAL_PROTOCOL)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,
                            LanguageManager.getValue(171030030), ManagerBase<LoginManager, ILoginManager>.instance.AutoRelogin);
            }
            else if (type == DisConnectType.WRONG_ACCOUNT_PASSWD)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,
                        LanguageManager.getValue(122050), ManagerBase<LoginManager, ILoginManager>.instance.ChangeUser);                
            }
            else if (type == DisConnectType.OTHER_PALCE_LOGIN)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,
                            LanguageManager.getValue(171030030), ManagerBase<LoginManager, ILoginManager>.instance.AutoRelogin);
            }
            else if (type == DisConnectType.SERVER_KIKED)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,
                            LanguageManager.getValue(171030030), ManagerBase<LoginManager, ILoginManager>.instance.AutoRelogin);
            }

            // The text is looked up from the raw error code in the DisConnectType error group, not
            // from the mapped enum.
            MessageNotify.instance.showNotify(ManagerBase<ErrorCodeManager, IErrorCodeManager>.instance.getErrMsg(msg.error_code, ErrorGroup.DisConnectType), string.Empty, false, true);
        }
    }
}
