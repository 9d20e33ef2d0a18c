/*
 * Opens a web page on Android either in an external browser or in an in-app web view, choosing
 * between them from a data switch flag read at init. Both paths fetch Unity's current activity
 * over JNI and call a Java method on it by name, so init must run before showUrl for the switch to
 * take effect.
 */
using QWData;
using UnityEngine;

namespace ValbeRo
{
	public class BrowersManager : MonoManagerBase<BrowersManager, IBrowersManager>, IBrowersManager
	{
        private bool _userBrowers; //玩家是否需要打开浏览器

        public BrowersManager()
		{
		}

        //初始化外部浏览器支持
        public override void init()
        {
            // The flag is read only here, so a later change to the switch is not seen until init
            // runs again.
            _userBrowers = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.WEB_CLIENT);
            base.init();
        }

        //打开一个web页面
        public void showUrl(string strUrl)
		{
            if (_userBrowers)
            {
                showByBrowser(strUrl);
            }
            else
            {
                showWebView(strUrl);
            }
        }

        //用浏览器打开
        public void showByBrowser(string strUrl)
        {
            QWDebug.AddInfo(strUrl);
			if(WaitWindow.instance != null) WaitWindow.instance.hide();
            // The using blocks dispose the JNI class and activity references after each call.
            using (var UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (var currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("openBrowser", strUrl);
                }
            }
        }

        //用webview打开
        public void showWebView(string strUrl)
        {
            // Unlike showByBrowser, a null or empty URL is ignored here.
            if (string.IsNullOrEmpty(strUrl)) return;
            using (var UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (var currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // Along with the URL, the activity receives this GameObject's name.
                    currentActivity.Call("openWebView", strUrl, this.gameObject.name);
                }
            }
        }

        //关闭webview
        public void closeWebView(string strMsg)
        {
            if(null == strMsg) return;
            QWDebug.AddInfo("closeWebView:" + strMsg);
        }
	}
}
