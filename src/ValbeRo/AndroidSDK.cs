using System.Collections.Generic;
using DG.Tweening;
using MiniJSON;
using QWData;
using ValbeRo;
using UnityEngine;


namespace ValbeRo
{
    public class AndroidSDK : SdkBase
    {
        public override void InitSdk()
        {
            base.InitSdk();
#if UNITY_ANDROID && !UNITY_EDITOR
            string paySdkData;
            Singleton<LogManager, ILogManager>.instance.addEventWriter(new SdkLogWriter());
            Singleton<LogManager, ILogManager>.instance.writeEvent("InitSDk", string.Empty);
            paySdkData = GetPaySdkData();
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("InitSdk", new object[] {"SdkManager", string.Empty, paySdkData});
                }
            }
            SdkManager.instance.InitSdKSucc();
#endif
        }

        public override void ReadConfig()
        {
            base.InitSdk();
            gameObject.AddComponent<AndroidConfigLoader>();
        }

        public override bool HasChannelLogin(string loginChannel)
        {
            return true;
        }

        public override void Login(string loginChannel = "")
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("Login", new object[] {"SdkManager", "LoginCallBack", string.Empty});
                }
            }
        }

        public void LoginCallBack(string userId)
        {
            Debug.Log("Android SDK userId:" + userId);
            SdkManager.instance.sdkAccount = userId;
            SdkManager.instance.isLoginSucc = true;
            SdkManager.instance.Login(string.Empty);
            EventSystem.sendEvent(Event_Update.recvSDKLoginSucc);
        }

        public override void LoginOut()
        {
        }

        public override void ChangeUser()
        {
            SdkManager.instance.isLoginSucc = false;
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("ChangeUser", new object[] {"SdkManager", "LoginCallBack", string.Empty});
                }
            }
        }

        public override void ExitGame()
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("Exit");
                }
            }
#endif
        }

        public override IPay getPay(int index = 0)
        {
            PayAndroid pay;
            if (index == 0)
            {
                pay = _gameObject.GetComponent<PayAndroid>();
                if (pay != null)
                {
                    pay.Release();
                }
                return base.gameObject.AddComponent<PayAndroid>();
            }
            return null;
        }

        public string GetPaySdkData()
        {
            Dictionary<string,object> dictionary = new Dictionary<string, object>();
            dictionary.Add("APP_ID",string.Empty);
            return Json.Serialize(dictionary);
        }
    }
}
