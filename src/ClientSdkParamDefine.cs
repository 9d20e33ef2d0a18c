/*
 * Defines string constants that serve as parameter key names, grouped into device details, app
 * version and channel details, login fields and result or payment URL keys. The class holds no
 * state or behavior, so code only reads these names.
 */
using UnityEngine;

public class ClientSdkParamDefine  
{
	/// <summary>
	/// The string value is the key itself, so editing a value changes what every reader of that key
	/// receives, while renaming the constant changes only the C# identifier.
	/// </summary>
	public const string DEVICE_ID = "DeviceId";
	public const string DEVICE_BRAND = "DeviceBrand";
	public const string DEVICE_MODEL = "DeviceModel";
	public const string DEVICE_MEMORY = "DeviceMemory";
	public const string DEVICE_NET_BUSS = "NetBuss";
	public const string DEVICE_IMSI = "DeviceImsi";
	public const string DEVICE_IMEI = "DeviceImei";
	public const string DEVICE_NET_TYPE = "DeviceNetType";
	public const string DEVICE_NET_TYPE_NAME = "DeviceNetTypeName";
	public const string DEVICE_PHONE = "DevicePhone";
	public const string DEVICE_HAVE_WLAN0 = "DeviceHaveWlan0";
	public const string DEVICE_MAC_ADDR = "DeviceMacAddr";

	public const string APPNAME = "AppName";
	public const string VERCODE = "Vercode";
	public const string VERNAME = "VerName";
	public const string SOURCE = "Source";//后台可直接获取，sdk内不设
	public const string CHANNEL = "Channel";
	public const string TYPE_FLAG = "TypeFlag";

	//登录加的参数
	public const string FIRST_SDK_PAYFROM = "PayFrom";
	public const string LoginType = "LoginType";

	public const string USE_SDK_ACCOUNT = "UseAccount";

	public const string SuccessUrl = "SuccessUrl";
	public const string FailUrl = "FailUrl";
	public const string PayUrl = "PayUrl";
}
