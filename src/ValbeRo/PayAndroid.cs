/*
 * Pays on Android by calling into the current Unity activity. Web-mode items open an H5 web view
 * with a small JSON of URLs, and all other items go to the activity's Pay method with a JSON order
 * built from payItem and the player's data. Both calls name "SdkManager" and "PayResult" as the
 * target for the result. PayResult turns the numeric result into success, cancel or failure
 * handling.
 */
using UnityEngine;
using MiniJSON;
using System.Collections.Generic;
using QWData;

namespace ValbeRo
{
    public class PayAndroid : PayBase
    {
        /// <summary>
        /// Neither field is assigned in this class, so GetH5PayData serializes both as JSON null.
        /// </summary>
        private string paySuccessCallBack = null;
        private string payFailCallBack = null;

        /// <summary>
        /// Returns true on both paths once the Java call has been made; the payment outcome arrives
        /// later through PayResult.
        /// </summary>
        protected override bool onPay()
        {
            base.onPay();

            if (payItem.isWebMode)
            {
                PayH5();
                return true;
            }

            PayAndroidSdk();

            return true;
        }

        private void PayAndroidSdk()
        {
            string str = GetPayItem();
            Debug.Log("UNITY payItem:" + str);
            // AndroidJavaClass and AndroidJavaObject are disposable, and the using blocks release
            // their JNI references right after the call.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("Pay", new object[] { "SdkManager", "PayResult", str });
                }
            }
        }

        private void PayH5()
        {
            string str = GetH5PayData();
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("openH5WebView", new object[] { "SdkManager", "PayResult", str });

                }
            }
        }

        public void PayResult(string str)
        {
            // The wait window is hidden before parsing, so it closes for every result value.
            WaitWindow.instance.hide();
            Debug.Log("OnRecvPayResult:" + str);
            // The text must be an integer. Values other than Success, Cancel or Fail match no
            // branch and are ignored.
            int rslt = int.Parse(str);
            SDKPayResult result = (SDKPayResult)rslt;
            if (result == SDKPayResult.Success)
            {
                onSucc();
            } 
            else if (result == SDKPayResult.Cancel)
            {
                onCancel();
            } else if (result == SDKPayResult.Fail)
            {
                onFailed(PayFailedType.Sdk, string.Empty);
            }
            
        }

        /// <summary>
        /// Builds the JSON order for the native SDK. AMOUNT is price times 100, e.g. a price of 6
        /// gives 600. Role fields come from DataUser.
        /// </summary>
        public string GetPayItem()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            //cp订单号(必填)
            dic.Add("ORDER_ID", payItem.orderid);

            /*货币单位分，
             * 必须是正整数字*/
            dic.Add("AMOUNT", payItem.price * 100);

            //产品名称(必填)
            dic.Add("ITEM_NAME", payItem.name);

            //商品描述
            dic.Add("ITEM_DES", payItem.description);

            //产品id(必填)
            dic.Add("ITEM_ID", payItem.productId);

            //联运字段
            dic.Add("ROLE_ID", DataUser.instance.uin);
            dic.Add("ROLE_NAME", DataUser.instance.nick);
            dic.Add("RECHARGE_ID", payItem.rechargeId);
            dic.Add("ROLE_LEVEL", DataUser.instance.level);
            dic.Add("VIP", DataUser.instance.vipLevel);

            //额外参数(游戏逻辑要用的参数，会通知到游戏服务器)
            dic.Add("EXTEND", string.Empty);

            dic.Add("SIGN", payItem.sign);
            dic.Add("APP_ID", payItem.appId);
            dic.Add("APP_PUBLIC_KEY", string.Empty);

            // A null Appextend is written back to payItem as an empty string, so APP_EXTEND is
            // never null in the JSON.
            if(StringTools.IsNullOrEmpty(payItem.Appextend))
            {
                payItem.Appextend = string.Empty;
            }

            dic.Add("APP_EXTEND", payItem.Appextend);

            string rechargeServer = ConfigManager.instance.getString("RechargeServer", string.Empty);
            // With the HTTPS switch on (its default is off), the callback URL comes from
            // RechargeServerHttps instead of RechargeServer.
            if (DataSwitch.instance.SwitchFlag(SwitchDefine.HTTPS, false))
            {
                rechargeServer = ConfigManager.instance.getString("RechargeServerHttps", string.Empty);
            } 

            dic.Add("CALLBACK_URL", rechargeServer);

            // The whole dictionary becomes one JSON object string, which is handed to Java as the
            // third argument.
            string str = Json.Serialize(dic);

            return str;
        }

        private string GetH5PayData()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("SuccessUrl", paySuccessCallBack);
            dic.Add("FailUrl", payFailCallBack);
            dic.Add("PayUrl", payItem.webUrl);

            return Json.Serialize(dic);
        }

    }
}
