/*
 * Holds the client's launch and payment settings in one ConfigData store. Each property reads and
 * writes a single string key with a fixed default of zero, false or the empty string. The same
 * object serves as both IClientInfo for reading and IClientInfoWriter for writing. Two debug flags
 * also switch logging tools when assigned, and WriteDebug dumps the whole store under the label
 * "ClientInfo".
 */
using UnityEngine;
using ValbeRo;
public class ClientInfo : Singleton<ClientInfo>, IClientInfo, IClientInfoWriter {
    /// <summary>
    /// Single backing store for every property; all reads and writes go through its string keys, so
    /// two properties using one key would overwrite each other.
    /// </summary>
    private ConfigData _data = new ConfigData();
    ///ip的整型
    public uint uIp{
        // The second argument is what the getter returns when the key has never been set.
        get { return _data.GetUInt("uIp", 0); }
        set { _data.SetValue("uIp", value); }
    }
    ///ip字符串
    public string strIp{
        get { return _data.GetString("strIp", string.Empty); }
        set { _data.SetValue("strIp", value); }
    }
    /// <summary>
    /// 渠道,平台指定渠道
    /// </summary>
    public string channel{
        get{ return _data.GetString("channel",string.Empty);}
        set{ _data.SetValue("channel",value);}
    }

    /// <summary>
    /// 游戏名
    /// </summary>
    public string appName {
        // Stored under the key "AppName" rather than the property name; ClientManager substitutes
        // the Unity product name when this reads empty.
        get { return _data.GetString("AppName",string.Empty); }
        set { _data.SetValue("AppName",value); }
    }

    /// <summary>
    /// 游戏更新版本号
    /// </summary>
    public uint verCode {
        get { return _data.GetUInt("verCode", 0); }
        set { _data.SetValue("verCode", value); }
    }

    /// <summary>
    /// 版本名
    /// </summary>
    public string verName {
        get { return _data.GetString("verName", string.Empty); }
        set { _data.SetValue("verName", value); }
    }

    /// <summary>
    /// 来源
    /// </summary>
    public uint source {
        get { return _data.GetUInt("source", 0); }
        set { _data.SetValue("source", value); }
    }

    /// <summary>
    /// 设备id
    /// </summary>
    public string deviceId {
		get {
			
			// Returned exactly as stored; ClientManager lowercases the value before it settles
			// here.
			return _data.GetString("deviceId",string.Empty);
		}
        set { _data.SetValue("deviceId",value); }
    }

    /// <summary>
    /// imei
    /// </summary>
    public string imei {
		get {
			
			return _data.GetString("imei",string.Empty);
		}
        set { _data.SetValue("imei",value); }
    }

    public string dataEyesId
    {
        get
        {

            return _data.GetString("dataEyesId", string.Empty);
        }
        set { _data.SetValue("dataEyesId", value); }
    }

    /// <summary>
    /// 是否开启Debug
    /// </summary>
    public bool enableDebug {
        get { return _data.GetBool("enableDebug", false); }
        set { 
            // The value is stored first and then passed to LogManager.initDebug, so every
            // assignment re-runs that setup, even when the value has not changed.
            _data.SetValue("enableDebug", value);
            LogManager.initDebug(value);
        }
    }

    /// <summary>
    /// 是否开启SRDebug
    /// </summary>
    public bool enableSRDebug {
        get { return _data.GetBool("enableSRDebug", false); }
        set { 
            // Works like enableDebug: storing the flag also calls Enable on the SRDebugManager
            // instance, so each assignment switches that manager too.
            _data.SetValue("enableSRDebug", value);
            ManagerBase<SRDebugManager, ISRDebugManager>.instance.Enable(value);
        }
    }

    /// <summary>
    /// 是否是typesdk
    /// </summary>
    public bool isTypesdk {
        get { return _data.GetBool("isTypesdk",false); }
        set { _data.SetValue("isTypesdk",value); }
    }

    /// <summary>
    /// 是否是移动网络
    /// </summary>
    public bool isMobile {
        // On Android this is true only when the device value under "DeviceHaveWlan0" parses to
        // exactly 1.
        get { return _data.GetBool("isMobile",false); }
        set { _data.SetValue("isMobile",value); }
    }

    /// <summary>
    /// 登陆类型
    /// </summary>
    public int loginType {
        // Key is "LoginType", capitalised unlike the property.
        get { return _data.GetInt("LoginType",0); }
        set { _data.SetValue("LoginType",value); }
    }

    /// <summary>
    /// 是否是账户登陆
    /// </summary>
    public bool isPayLogin {
        get { return _data.GetBool("isPayLogin",false); }
        set { _data.SetValue("isPayLogin",value); }
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public bool isExitForce {
        get { return _data.GetBool("isExitForce",false); }
        set { _data.SetValue("isExitForce",value); }
    }

    /// <summary>
    /// 使用sdk账户
    /// </summary>
    public bool isUseSdkAccount {
        get { return _data.GetBool("isUseSdkAccount",false); }
        set { _data.SetValue("isUseSdkAccount",value); }
    }

    /// <summary>
    /// 是否是游戏订单
    /// </summary>
    public bool isGameOrder {
        get { return _data.GetBool("isGameOrder",false); }
        set { _data.SetValue("isGameOrder",value); }
    }

    /// <summary>
    /// 支付渠道 这个表示实际的支付渠道
    /// </summary>
    public int payChannel {
        // ClientManager resets this to 0, and only its iOS branch assigns a nonzero value, 1001.
        get { return _data.GetInt("payChannel",0); }
        set { _data.SetValue("payChannel",value); }
    }

    /// <summary>
    /// 渠道是否能换账号
    /// </summary>
    public bool sdkCanChangeUser {
        get { return _data.GetBool("sdkCanChangeUser",false); }
        set { _data.SetValue("sdkCanChangeUser",value); }
    }

    /// <summary>
    /// 支付渠道名称 例如liebao
    /// </summary>
    public string payChannelName {
        get { return _data.GetString("payChannelName",string.Empty); }
        set { _data.SetValue("payChannelName",value); }
    }

    /// <summary>
    /// cpid
    /// </summary>
    public string cpId {
        // Stored under "cp_id", so the key differs from the property name.
        get { return _data.GetString("cp_id",string.Empty); }
        set { _data.SetValue("cp_id",value); }
    }

    /// <summary>
    /// 支付设定 第一个 一般都是 渠道 例如 猎宝
    /// </summary>
    public int firstSdkPayFrom {
        // Set from the "PayFrom" launch value on Android when isTypesdk is false, fixed at 3 on
        // iOS and at 8 on other platforms.
        get { return _data.GetInt("firstSdkPayFrom",0); }
        set { _data.SetValue("firstSdkPayFrom",value); }
    }

    /// <summary>
    /// 支付设定 第二个 一般是 sdk 例如 国政通
    /// </summary>
    public int secondSdkPayFrom {
        get { return _data.GetInt("secondSdkPayFrom",0); }
        set { _data.SetValue("secondSdkPayFrom",value); }
    }

	public string deviceInfo {
		// Holds the JSON text from ClientAndroid.GetClientDeviceInfo on Android and the empty
		// string elsewhere.
		get { return _data.GetString ("deviceInfo", string.Empty); }
		set { _data.SetValue ("deviceInfo", value); }
	}
	#region IConfig
	public void WriteDebug()
	{
		// The label passed in tags this store's entries in the debug output.
		_data.WriteDebug( "ClientInfo" );
	}
	#endregion
}
