/*
 * Fills the shared ClientInfo when the manager is initialised. Every field is first reset to a
 * default, then one platform branch overwrites part of them: iOS device, Android device, or
 * anything else including the editor. After that a saved debug device id may replace the device
 * id, the id is lowercased, and an empty app name takes the Unity product name. Finally an
 * SdkManager is registered with the main controller. Callers read the result through client and
 * write through clientWriter, which return the same object.
 */
using System;
using UnityEngine;

namespace ValbeRo
{
    public class ClientManager : MonoManagerBase<ClientManager,IClientManager>, IClientManager
    {
        public const uint CONST_VER_CODE = 100006500;//用于强制更新,每次要升级这个值
        public const string CONST_QWDEBUG_DEVICE_TYPE_KEY = "QWDebug_Key_DeviceType";
        public const string CONST_QWDEBUG_DEVICE_ID_KEY = "QWDebug_Key_DeviceId";

        /// <summary>
        /// Bound to the singleton when the manager is constructed, so client and clientWriter
        /// always hand out this one instance.
        /// </summary>
        private ClientInfo _client = Singleton<ClientInfo>.instance;

        public IClientInfo client {
            get { return _client;}
        }

        public IClientInfoWriter clientWriter
        {
            get { return _client; }
        }
        public override void init()
        {
            InitClientInfo();
        }

        public void WriteConfig() {
            _client.WriteDebug();
        }
        void InitClientInfo()
        {
            // Reset before the platform branch so fields a branch leaves alone, such as deviceId
            // on iOS, still hold defined values; the ToLower call below needs deviceId to be
            // non-null.
            _client.imei = string.Empty;
            _client.deviceId = string.Empty;
            _client.loginType = 0;
            _client.isPayLogin = false;
            _client.isUseSdkAccount = false;
            _client.firstSdkPayFrom = 0;
            _client.secondSdkPayFrom = 0;
            _client.isMobile = false;
            _client.isGameOrder = false;
            _client.payChannel = 0;
            _client.enableDebug = true;
            _client.enableSRDebug = true;
            _client.cpId = string.Empty;

            if (GlobalTool.IsiOSNotEditor())
            {
                InitIOS();
            }
            else if (GlobalTool.IsAndroidNotEditor())
            {
                InitAndroid();
            }
            else
            {
                InitPC();
            }

            // The saved device id is used only when SRDebug is on and a nonzero device type was
            // saved; the current deviceId is passed as the fallback for a missing id key.
            if (_client.enableSRDebug && SettingTool.readInt(CONST_QWDEBUG_DEVICE_TYPE_KEY, 0) != 0) {
                _client.deviceId = SettingTool.readString(CONST_QWDEBUG_DEVICE_ID_KEY, _client.deviceId);
            }
            _client.deviceId = _client.deviceId.ToLower();

            if (StringTools.IsNullOrEmpty(_client.appName))
            {
                _client.appName = Application.productName;
            }
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrList.addMonoManager<SdkManager>();
        }


        void InitAndroid(){
            ClientAndroid android = ClientAndroid.instance;
            _client.verCode = (uint)android.GetClientParamint("Vercode");
            _client.verName = android.GetClientParam("VerName");
            _client.channel = android.GetClientParam("Channel");
            // Each UInt32.Parse here expects the launch value to be decimal digits; isMobile and
            // isTypesdk become true only for exactly 1.
            _client.isMobile = UInt32.Parse(android.GetClientDeviceParam("DeviceHaveWlan0")) == 1;
            _client.source = UInt32.Parse(android.GetClientParam("Source"));
            _client.isTypesdk = UInt32.Parse(android.GetClientParam("TypeFlag")) == 1;
            _client.imei = android.GetClientDeviceParam("DeviceImei");
            Debug.Log(_client.verName +"++"+ _client.channel +"++"+ _client.source+"++"+ _client.isTypesdk+"++"+ _client.isMobile);

            // An IMEI counts only if it is 15 characters long and does not begin with five zeros;
            // e.g. "000000000000000" fails, so the id comes from deviceUniqueIdentifier instead of
            // the MD5 of the IMEI.
            if (!StringTools.IsNullOrEmpty(_client.imei) && _client.imei.Length == 15 && !_client.imei.Substring(0, 5).Equals("00000"))
            {
                _client.deviceId = GlobalTool.GetMD5(_client.imei);
            }
            else
            {
                _client.deviceId = SystemInfo.deviceUniqueIdentifier;
            }

            // Without the type flag, payment source, login type, account mode and app name come
            // from the launch values; with it they are left as they were.
            if (!_client.isTypesdk)
            {
                _client.firstSdkPayFrom = android.GetClientParamint("PayFrom");
                _client.loginType = android.GetClientParamint("LoginType");
                _client.isUseSdkAccount = android.GetClientParamint("UseAccount") ==1;
                _client.appName = android.GetClientParam("AppName");
            }

            // Built last, after the version and device fields above are set.
            _client.deviceInfo = ClientAndroid.instance.GetClientDeviceInfo ();
        }

        void InitIOS(){
            _client.verName = "0.9.4";
            _client.channel = "IOS";
            _client.source = 3;
            _client.firstSdkPayFrom = 3;
            _client.isTypesdk = false;
            _client.loginType = 0;
            _client.isUseSdkAccount = false;
            _client.payChannel = 1001;
            _client.secondSdkPayFrom = 24;
            _client.isGameOrder = true;
            _client.deviceInfo = string.Empty;
        }

        void InitPC()
        {
            // Assigning both debug flags again repeats the LogManager and SRDebugManager calls
            // already made during the reset.
            _client.enableDebug = true;
            _client.verName = "0.9.4";
            _client.channel = "cpa_crazyplane_official";
            _client.source = 1005;
            _client.firstSdkPayFrom = 8;
            _client.isTypesdk = false;
            _client.secondSdkPayFrom = 8;
            _client.deviceId = SystemInfo.deviceUniqueIdentifier;
            _client.deviceInfo = string.Empty;
            _client.enableSRDebug = true;
        }
    }
}
