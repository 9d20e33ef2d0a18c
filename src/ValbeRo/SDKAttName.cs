/*
 * Holds the string keys used to read values out of the SDK platform data, extending
 * U3DTypeAttName. Keys whose values start with "C_" hold server addresses and client settings;
 * ClientConfigHandle copies them into ConfigManager, mostly under the same name without the
 * prefix. The other keys feed fields of the client info writer.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace ValbeRo
{
    public class SDKAttName : U3DTypeAttName
    {
        /// <summary>
        /// 产品名
        /// </summary>
        public const string SOURCE = "Source";

        /// <summary>
        /// 渠道类型
        /// </summary>
        public const string CHANNEL = "Channel";

        /// <summary>
        /// 设置是否开启调试信息
        /// </summary>
        public const string IS_DEBUG = "debug";

        /// <summary>
        /// Read with GetInt into the writer's loginType.
        /// </summary>
        public const string LOGIN_TYPE = "LoginType";

        /// <summary>
        /// Only the exact string "true" turns this on.
        /// </summary>
        public const string IS_USE_SDK_ACCOUNT = "isUseSDKAccount";

        public const string SDK_CAN_CHANGE_USER = "sdkCanChangeUser";

        /// <summary>
        /// 渠道支付类型的第一套支付逻辑
        /// </summary>
        public const string FIRST_SDK_PAY_FROM = "firstSdkPayFrom";

        /// <summary>
        /// 渠道支付类型的第二套支付逻辑
        /// </summary>
        public const string SECOND_SDK_PAY_FROM = "secondSdkPayFrom";
        /// <summary>
        /// 获取配置文件服务器
        /// </summary>
        public const string GETIP_SERVER = "C_GetIPServer";
        /// <summary>
        /// The ports value is kept as a raw string; this file does not define its format.
        /// </summary>
        public const string GETIP_SERVER_PORTS = "C_GetIPServerPorts";

        /// <summary>
        /// 客户端更新服务器
        /// </summary>
        public const string UPDATE_SERVER = "C_UpdateServer";
        public const string UPDATE_SERVER_PORTS = "C_UpdateServerPorts";

        /// <summary>
        /// 游戏服务器
        /// </summary>
        public const string GAME_SERVER = "C_GameServer";
        public const string GAME_SERVER_PORTS = "C_GameServerPorts";

        /// <summary>
        /// 充值服务器
        /// </summary>
        public const string RECHARGE_SERVER = "C_RechargeServer";
        /// <summary>
        /// PayAndroid uses this address in place of RECHARGE_SERVER when the HTTPS switch is on.
        /// </summary>
        public const string RECHARGE_SERVER_HTTPS = "C_RechargeServerHttps";

        /// <summary>
        /// 商城服务器
        /// </summary>
        public const string MALL_SERVER = "C_MallServer";
        /// <summary>
        /// Stored in ConfigManager as MallServerPort, singular, unlike the other "Ports" keys.
        /// </summary>
        public const string MALL_SERVER_PORT = "C_MallServerPort";

        /// <summary>
        /// 公司信息
        /// </summary>
        public const string COPY_RIGHT = "C_CopyRight";

        /// <summary>
        /// U3D端实例唯一标示
        /// </summary>
        public const string DEFAULT_YUN_FLAG = "C_DefaultYunFlag";

        /// <summary>
        /// U3D端 对外唯一标示
        /// </summary>
        public const string DEFAULT_YUN_GROUP_NAME = "C_DefaultYunGroupName";

        /// <summary>
        /// 上传头像图片后缀
        /// </summary>
        public const string UPLOAD_HEAD_IMAGE = "C_UploadHeadImage";

        /// <summary>
        /// Stored in ConfigManager under the keys QW_LOG_DOMAIN and QW_LOG_PORT, not under a
        /// prefix-stripped form of these values.
        /// </summary>
        public const string QW_LOG_DOMAIN = "C_QWLogDomain";
        public const string QW_LOG_PORT = "C_QWLogPort";
    }
}
