/*
 * Holds configuration key names as const strings, mostly grouped as a server key followed by its
 * port key. Each value is a const, so it is copied into code compiled against it. A changed value
 * only reaches that code once it is recompiled. Renaming an identifier while keeping its string
 * leaves the key text the same.
 */
using ValbeRo;
using QWData;
using UnityEngine;

public static class SystemConfigDefine
{
    public const string PRODUCT = "Product";
    public const string APPNAME = "AppName";
    public const string SOURCE = "Source";
    public const string CHANNEL = "Channel";

    /// <summary>
    /// Most server keys pair with a plural Ports key; MALL_SERVER pairs with the singular
    /// MallServerPort.
    /// </summary>
    public const string GETIP_SERVER = "GetIPServer";
    public const string GETIP_SERVER_PORTS = "GetIPServerPorts";

    public const string UPDATE_SERVER = "UpdateServer";
    public const string UPDATE_SERVER_PORTS = "UpdateServerPorts";

    public const string GAME_SERVER = "GameServer";
    public const string GAME_SERVER_PORTS = "GameServerPorts";

    public const string RECHARGE_SERVER = "RechargeServer";
    public const string RECHARGE_SERVER_HTTPS = "RechargeServerHttps";

    public const string HTTPS_DOMAIN = "HttpsDomain";

    public const string MALL_SERVER = "MallServer";
    public const string MALL_SERVER_PORT = "MallServerPort";

    public const string DATAEYE_ID = "DataEyeAppID";
    public const string TALKING_DATA_APPID = "TalkingDataAppID";
    public const string HTRACKING_APPNAME = "HTrackingAppName";
    public const string APPLE_ID = "AppleID";


    public const string IOS_PRODUCT_NAME = "IOSProductName";
    public const string COPY_RIGHT = "CopyRight";

    public const string DEFAULT_YUN_FLAG = "DefaultYunFlag";
    public const string DEFAULT_YUN_GROUP_NAME = "DefaultYunGroupName";

    public const string UPLOAD_HEAD_IMAGE = "UploadHeadImage";//是否直接上传图片

	/// <summary>
	/// These two values match their identifiers exactly, unlike the PascalCase values above.
	/// </summary>
	public const string QW_LOG_DOMAIN = "QW_LOG_DOMAIN";
	public const string QW_LOG_PORT = "QW_LOG_PORT";
}
