/*
 * Copies settings from the SDK platform data into the client info writer and into ConfigManager
 * entries, then tells SdkManager that reading the config succeeded. Flags are read as strings and
 * count as set only when the text is exactly "true". Numbers come either from GetInt or from
 * int.TryParse, depending on the key. The SdkManager notification comes last, after every value
 * has been written.
 */
using UnityEngine;

namespace ValbeRo
{
    public class ClientConfigHandle :SDKHandle
    {
        public ClientConfigHandle()
            : base()
        {
        }

        protected override void init()
        {
        }

        public override void doHandle()
        {
            IClientInfoWriter writer = MonoManagerBase<ClientManager, IClientManager>.instance.clientWriter;

            U3DTypeBaseData data = U3DTypeSDK.Instance.GetPlatformData();

            // The string comparison is exact and case-sensitive, so "True" or "1" gives false; one
            // value drives both debug switches.
            bool value = (data.GetData(SDKAttName.IS_DEBUG).Equals("true"));
            writer.enableDebug = value;
            writer.enableSRDebug = value;

            writer.source = (uint)data.GetInt(SDKAttName.SOURCE);

            writer.channel = data.GetData(SDKAttName.CHANNEL);

            writer.appName = data.GetData("app_name");

            writer.isGameOrder = (data.GetData("isGameOrder").Equals("true"));

            writer.loginType = data.GetInt(SDKAttName.LOGIN_TYPE);

            writer.isUseSdkAccount = data.GetData(SDKAttName.IS_USE_SDK_ACCOUNT).Equals("true");

            writer.firstSdkPayFrom = data.GetInt(SDKAttName.FIRST_SDK_PAY_FROM);

            writer.cpId = data.GetData("cp_id");

            // Each SDK key carries a "C_" prefix that the ConfigManager key drops, e.g.
            // C_GetIPServer is stored as GetIPServer. Port lists are stored as unparsed strings.
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("GetIPServer", data.GetData(SDKAttName.GETIP_SERVER));
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("GetIPServerPorts", data.GetData(SDKAttName.GETIP_SERVER_PORTS));

            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("UpdateServer", data.GetData(SDKAttName.UPDATE_SERVER));
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("UpdateServerPorts", data.GetData(SDKAttName.UPDATE_SERVER_PORTS));

            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("GameServer", data.GetData(SDKAttName.GAME_SERVER));

            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("GameServerPorts", data.GetData(SDKAttName.GAME_SERVER_PORTS));


            // PayAndroid reads RechargeServer and RechargeServerHttps back under these names to
            // build the payment callback URL.
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("RechargeServer", data.GetData(SDKAttName.RECHARGE_SERVER));
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("RechargeServerHttps", data.GetData(SDKAttName.RECHARGE_SERVER_HTTPS));

            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("MallServer", data.GetData(SDKAttName.MALL_SERVER));
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("MallServerPort", data.GetData(SDKAttName.MALL_SERVER_PORT));


            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("CopyRight", data.GetData(SDKAttName.COPY_RIGHT));


            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("DefaultYunFlag", data.GetData(SDKAttName.DEFAULT_YUN_FLAG));
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("DefaultYunGroupName", data.GetData(SDKAttName.DEFAULT_YUN_GROUP_NAME));


            ConfigManager.instance.setValue("UploadHeadImage", data.GetData(SDKAttName.UPLOAD_HEAD_IMAGE));


            // These two ConfigManager keys keep the constant's name rather than its value, e.g.
            // QW_LOG_DOMAIN rather than QWLogDomain.
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("QW_LOG_DOMAIN", data.GetData(SDKAttName.QW_LOG_DOMAIN));
            ManagerBase<ConfigManager, IConfigManager>.instance.setValue("QW_LOG_PORT", data.GetData(SDKAttName.QW_LOG_PORT));


            // When "platform" parses as an integer, it replaces the firstSdkPayFrom set above from
            // FIRST_SDK_PAY_FROM; e.g. "3" gives 3, while a missing or non-numeric value keeps the
            // earlier one.
            int platform = 0;
            if (int.TryParse(data.GetData("platform"), out platform))
            {
                writer.firstSdkPayFrom = platform;
            }

            // payChannel is assigned only if channel_id parses; otherwise the writer keeps
            // whatever it already held.
            int channel_id = 0;
            if (int.TryParse(data.GetData("channel_id"), out channel_id))
            {
                writer.payChannel = channel_id;
            } 

            writer.payChannelName = data.GetData("payChannel");

            SdkManager.instance.ReadConfigSucc();
        }
    }
}
