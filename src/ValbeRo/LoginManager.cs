/*
 * Drives game-server login for a LoginAccount. login records the account and asks ConnectManager
 * to connect. onConnect then sends ReqLoginV2 for the game server, and onLogin marks success,
 * sends ReqAliAuth, promotes the attempted account and saves it. status moves through Connetting,
 * Landing and Loggedin. ChangeUser, Logout and AutoRelogin null the successful account, notify
 * managers through mgrFunc.onLogout, disconnect the game server and load a login scene.
 */
using UnityEngine;
using QWData;
using DaldaDor;
using System.Runtime.CompilerServices;
namespace ValbeRo {
    public class LoginManager : ManagerBase<LoginManager, ILoginManager>, ILoginManager
    {
        /// <summary>
        /// Non-null only between onLogin and the next login, clear, onLogout or user switch.
        /// </summary>
        private LoginAccount _curSuccLoginAccount;
        /// <summary>
        /// Last attempted account; nothing here resets it, so a later game-server onConnect sends
        /// it again.
        /// </summary>
        private LoginAccount _curLoginAccount;

        public LoginManager(){
			
        }
        
        public ILoginAccount curSuccLoginAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return _curSuccLoginAccount; } }
        public ILoginAccount lastTryLoginAccount { [MethodImpl(MethodImplOptions.NoInlining)] get { return _curLoginAccount; } }
        public LoginStatus   status { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init()
        {
            base.init();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void clear(){
            // Leaves _curLoginAccount untouched.
            base.clear();
            _curSuccLoginAccount = null;
            status = LoginStatus.NotLoggedIn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void login(LoginAccount account){
            // Drops the previous success first, so curSuccLoginAccount is null while this attempt
            // is pending.
            _curSuccLoginAccount = null;
            _curLoginAccount = account;
            status = LoginStatus.Connetting;
            Debug.Log("连接游戏服务端");
            MonoManagerBase<ConnectManager, IConnectManager>.instance.Connect(SEVER_TYPE.GAME_SERVER, true); 
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoRelogin(){
            _curSuccLoginAccount = null;
            // Managers are notified before the disconnect, then the AUTOLOGIN scene loads and a
            // localized notice is shown.
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.onLogout();
            MonoManagerBase<ConnectManager, IConnectManager>.instance.Disconnect(SEVER_TYPE.GAME_SERVER);
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.loadScene(SCENE.AUTOLOGIN);
            MessageNotify.instance.showNotify(LanguageManager.getValue(171026017), string.Empty, false, true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void onLogout(){
            _curSuccLoginAccount = null;

            // A "Logout" event is logged with the current user's uin as role_id.
            status = LoginStatus.NotLoggedIn;

            EventData data = new EventData();
            data.addData("role_id", QWData.DataModule<DataUser>.instance.uin);
            ((IEventWriter)ValbeRo.Singleton<LogManager, ILogManager>.instance).writeEvent("Logout", "Logout", data);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void onConnect(ServInfo serv){
            // A null server info is ignored, and servers other than the game server leave status
            // unchanged.
            if(serv == null){
                return;
            }
            if(serv.nType == SEVER_TYPE.GAME_SERVER){
                status = LoginStatus.Landing;
                ReqmsgBase.getNewItem<ReqLoginV2>().req(_curLoginAccount);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void onLogin(){
            base.onLogin();
            status = LoginStatus.Loggedin;

            // ReqAliAuth is sent with the same account before it is promoted to
            // curSuccLoginAccount.
            ReqmsgBase.getNewItem<ReqAliAuth>().req(_curLoginAccount);

            _curSuccLoginAccount = _curLoginAccount;
			// Saving only here keeps the settings holding the last account that completed login,
			// not a failed attempt.
			_curSuccLoginAccount.save();

            Singleton<LogManager, ILogManager>.instance.LoginSucc();
            // Auto reconnect for the game server is enabled only after a completed login.
            MonoManagerBase<ConnectManager, IConnectManager>.instance.GameServerAutoReconnect = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool canChangUser(){
            // The CHANGE_ACCOUNT switch defaults to false, so switching is refused unless the flag
            // is set.
            if (QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.CHANGE_ACCOUNT, false))
            {
                return true;
            }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwitchLoginScene(){
            // loginType 1 and 3 load LOGIN_SDKANDGUEST, 2 loads LOGIN_YUENAN, and any other value
            // loads LOGIN.
            switch(Singleton<ClientInfo>.instance.loginType){
                case 1: SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.loadScene(SCENE.LOGIN_SDKANDGUEST); break;
                case 3:SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.loadScene(SCENE.LOGIN_SDKANDGUEST);break;
                case 2:
                    SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.loadScene(SCENE.LOGIN_YUENAN); break;
                default:
                   SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.loadScene(SCENE.LOGIN); break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeUser(){
            // With the switch off, the call does nothing and reports nothing.
            if (canChangUser())
            {
                _curSuccLoginAccount = null;
                // Only this path asks the SDK to change user; Logout skips that step and otherwise
                // runs the same sequence.
                if (Singleton<ClientInfo>.instance.isUseSdkAccount)
                {
                    MonoManagerBase<SdkManager, ISdkManager>.instance.Sdk.ChangeUser();
                }
                SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.onLogout();
                MonoManagerBase<ConnectManager, IConnectManager>.instance.Disconnect(SEVER_TYPE.GAME_SERVER);
                SwitchLoginScene();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Logout()
        {
            // Guarded by the same CHANGE_ACCOUNT switch as ChangeUser.
            if (canChangUser())
            {
                _curSuccLoginAccount = null;
                SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.onLogout();
                MonoManagerBase<ConnectManager, IConnectManager>.instance.Disconnect(SEVER_TYPE.GAME_SERVER);
                SwitchLoginScene();
            }
        }
    }
}
