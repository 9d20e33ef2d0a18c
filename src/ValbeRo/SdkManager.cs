using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo
{
    public class SdkManager : MonoManagerBase<SdkManager, ISdkManager>, ISdkManager
    {
        private ISdk _sdk;
        public ISdk Sdk => _sdk;
        
        public bool isLoginSucc { get; set; } = false;
        public string sdkAccount { get; set; } = string.Empty;
        
        private ClientInfo _client = Singleton<ClientInfo>.instance;
        public IClientInfo client => _client;
        public IClientInfoWriter clientWriter => _client;

        public override void init()
        {
            base.init();

            isLoginSucc = false;
            sdkAccount = string.Empty;

            if (Singleton<ClientInfo>.instance.isTypesdk)
            {
                RegisterSdk<TypeSdk>();
            }
            else if (GlobalTool.IsAndroidNotEditor())
            {
                RegisterSdk<AndroidSDK>();
            }
            else
            {
                RegisterSdk<WindowSdk>();
            }
#if !LOCAL_SERVER
            StartCoroutine(ReadConfig());
#endif
        }
        
        public void RegisterSdk<T>() where T : SdkBase
        {
            if (!SystemObjectEx.IsNullOrDestroyed(_sdk))
            {
                return;
            }

            _sdk      = gameObject.AddComponent<T>();
        }

        IEnumerator ReadConfig()
        {
            yield return new WaitForEndOfFrame();
            //执行SDK读取配置
            if (!SystemObjectEx.IsNullOrDestroyed(_sdk))
            {
                _sdk.ReadConfig();
            }
        }

        public void ReadConfigSucc()
        {
            if (!SystemObjectEx.IsNullOrDestroyed(SdkManager.instance.Sdk))
            {
                SdkManager.instance.Sdk.InitSdk();
            }
        }

        public void InitSdKSucc()
        {
            MainController.instance.InitFinish();
        }
        
        public bool Login(string loginChannel = "")
        {
            LoginAccount account;

            if (SystemObjectEx.IsNullOrDestroyed(_sdk))
            {
                return false;
            }

            if (!SdkManager.instance.isLoginSucc || StringTools.IsNullOrEmpty(SdkManager.instance.sdkAccount))
            {
                _sdk.Login(loginChannel);
                return true;
            }

            account = new LoginAccount();
            if (Singleton<ClientInfo>.instance.isUseSdkAccount)
            {
                account.initSdk((int)LoginModes.LM_SDK, _sdk.isChgUser, loginChannel);
            }
            else if (!account.read())
            {
                account.initGuest();
            }

            ManagerBase<LoginManager, ILoginManager>.instance.login(account);
            return true;
        }

        public override void onLogin()
        {
            base.onLogin();
            SdkManager.instance.Sdk.UpdateRoleDate();
        }
    }
}
