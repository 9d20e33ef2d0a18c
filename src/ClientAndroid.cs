/*
 * Reads launch values from two JSON strings held as fields: one with client settings and one with
 * device details. It returns them as strings, integers or a combined JSON record. Each getter
 * parses its string afresh and falls back to an empty string or zero when parsing yields no
 * object. GetClientDeviceInfo calls those getters key by key and adds values read from Unity's
 * SystemInfo.
 */
using UnityEngine;
using System.Text;
using LitJson;

public class ClientAndroid : ValbeRo.Singleton<ClientAndroid> {

    private string ClientParam;
    private string ClientDeviceParam;

    public string GetClientParam(string key)
    {
        string value = string.Empty;
        // Parsed anew on every call and never cached, so each of the many reads in
        // GetClientDeviceInfo re-parses the whole string.
        JsonData jd = CParseJsonData.ToJsonData(ClientParam);
        if (null != jd)
        {
            value = CParseJsonData.GetString(jd, key);
        }

        return value;
    }

    public int GetClientParamint(string key)
    {
        int value = 0;
        JsonData jd = CParseJsonData.ToJsonData(ClientParam);
        if (null != jd)
        {
            value = CParseJsonData.GetInt(jd, key);
        }

        return value;
    }

    public string GetClientDeviceParam(string key)
    {
        string value = string.Empty;
        JsonData jd = CParseJsonData.ToJsonData(ClientDeviceParam);

        if (null != jd)
        {
            value = CParseJsonData.GetString(jd, key);
        }

        return value;
    }


    public string GetClientDeviceInfo(){
        string device = string.Empty;
        try
	    {
            JsonData data = new JsonData();
            data ["imei"] = GetClientDeviceParam("DeviceImei");
            data ["imsi"] = GetClientDeviceParam("DeviceImsi");
            data ["device_model"] = GetClientDeviceParam("DeviceModel");
            // These two keys are always written as empty strings.
            data ["sim_serial"] = string.Empty;
            data ["serial_number"] = string.Empty;
            data ["device_brand"] = GetClientDeviceParam("DeviceBrand");
            // Uses the same device key that ClientManager reads for isMobile.
            data ["simulator"] = GetClientDeviceParam("DeviceHaveWlan0");
            data ["mac_addr"] = GetClientDeviceParam("DeviceMacAddr");
            // systemMemorySize is in megabytes, and the long multipliers keep the byte count from
            // overflowing int before GetBytesReadable formats it; e.g. 4096 MB becomes 4294967296
            // bytes, above the int maximum.
            data ["device_memory"] = GlobalTool.GetBytesReadable(SystemInfo.systemMemorySize * 1024L * 1024L);
            data ["net_type"] = GetClientDeviceParam("DeviceNetType");
            data ["net_type_name"] = GetClientDeviceParam("DeviceNetTypeName");
            data ["net_buss"] = GetClientDeviceParam("NetBuss");
            data ["phone"] = GetClientDeviceParam("DevicePhone");
            data ["cpu_name"] = SystemInfo.processorType;
            data ["os_ver"] = SystemInfo.operatingSystem;
            data ["verCode"] = GetClientParam("Vercode");
            data ["ver_name"] = GetClientParam("VerName");
            device = data.ToJson ();
	    }
	    catch (System.Exception ex)
	    {
            // On any exception the error is logged and the method returns the empty string it
            // started with.
            Debug.LogException (ex);
	    }

		return device;
	}
}
