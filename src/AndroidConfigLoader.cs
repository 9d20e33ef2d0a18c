/*
 * Loads an encrypted JSON config from the asset path at startup and decrypts it with
 * AndroidFileEncrypt. It then copies the config's single-value entries into ConfigManager and
 * pushes the debug, channel and order settings into the client info writer. Start launches Init as
 * a coroutine. ReadCientInfo runs only after a successful download, but SdkManager is told the
 * config was read in every case.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using ValbeRo;
using UnityEngine;

public class AndroidConfigLoader : QWMonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
		base.StartCoroutine(this.Init());
	}

	private IEnumerator Init()
	{
		string text = string.Format("{0}{1}", GlobalTool.GetAssetPath(), "c6er23bc121g7yuy554o0t");
		WWW www = new WWW(text);
		yield return www;
		if (www.isDone && StringTools.IsNullOrEmpty(www.error) && !StringTools.IsNullOrEmpty(www.text))
		{
			this.ReadData(AndroidFileEncrypt.AESDecrypt(www.text));
			this.ReadCientInfo();
		}
		SdkManager.instance.ReadConfigSucc();
		yield return new WaitForEndOfFrame();
	}

	private bool ReadData(string fileText)
	{
		if (StringTools.IsNullOrEmpty(fileText))
		{
			return false;
		}
		JsonData jsonData = JsonMapper.ToObject(fileText);
		IDictionary<string, JsonData> inst_Object = jsonData.Inst_Object;
		foreach (KeyValuePair<string, JsonData> keyValuePair in inst_Object)
		{
			JsonData jsonData2 = keyValuePair.Value;
			// Only entries whose value holds exactly one element are stored, using that element as
			// a string; all other entries are skipped.
			if (jsonData2.Count == 1)
			{
				ConfigManager.instance.setValue(keyValuePair.Key, jsonData2[0].ToString());
			}
		}
		jsonData.Clear();
		return true;
	}

	private void ReadCientInfo()
	{
		IClientManager instance = ClientManager.instance;
		IConfigManager instance2 = ConfigManager.instance;
		bool @bool = instance2.getBool("debug", false);
		IClientInfoWriter clientWriter = instance.clientWriter;
		clientWriter.enableDebug = @bool;
		clientWriter.enableSRDebug = @bool;
		clientWriter.payChannel = instance2.getInt("channel_id", 0);
		clientWriter.cpId = instance2.getString("cp_id", string.Empty);
		clientWriter.isGameOrder = instance2.getBool("isGameOrder", false);
	}
}
