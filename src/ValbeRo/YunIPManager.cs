/*
 * Drives the lookup of a game-server IP through a native Android layer, choosing proxy groups from
 * DataYunip. InitYun checks the config and switch flags and asks the current activity to
 * initialise, passing this object's name; initResultCode then, on code 0, asks the activity for an
 * IP for the current group. The IP or the failure comes back through setYuncengIp or YuncengErr
 * and is broadcast as Event_GetIP.getYunSucc or getYunFaild. OnRecvGroup replaces the stored group
 * list with the server's and saves it.
 */
using System;

using UnityEngine;
using FishStructs;

using QWData;

using System.Runtime.CompilerServices;

namespace ValbeRo
{
	public class YunIPManager : MonoManagerBase<YunIPManager, IYunIPManager>, IYunIPManager
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public YunIPManager()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init()
		{
			base.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public bool isUseYun()
		{
            // Both gates must pass: DefaultYunFlag must equal 1 (1 when absent) and the YUN_CENG
            // switch must be on (off when unknown).
            int useFlag = ManagerBase<ConfigManager, IConfigManager>.instance.getInt("DefaultYunFlag", 1);
            if(useFlag != 1)
            {
                return false;
            }

            return DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.YUN_CENG, false);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool InitYun()
		{
			if (isUseYun())
			{
				Debug.Log("yundun0");
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						jo.Call("InitYunceng", "YOUR_YUNCENG_APP_KEY", this.gameObject.name);	// 第二个参数为接收云层的gameobject名称
					}
				}
				MonoManagerBase<ValbeRo.ConnectManager, IConnectManager>.instance.DebugInfo(ValbeRo.SEVER_TYPE.GAME_SERVER).AddDataFresh("isUseYun", true);
			}
			else
			{
				MonoManagerBase<ValbeRo.ConnectManager, IConnectManager>.instance.DebugInfo(ValbeRo.SEVER_TYPE.GAME_SERVER).AddDataFresh("isUseYun", false);
				return false;
			}

			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void initResultCode(string code)
        {
            // int.Parse throws on a non-numeric code; only code 0 is handled, and any other code
            // raises no event.
            int _code = int.Parse(code);
            switch (_code)
            {
                case (int)CODE.succ:
                    {
                        if (!getIp())
                        {
                            // Rotating first means the next attempt reads a different head group,
                            // when more than one group exists.
                            DataModule<DataYunip>.instance.SwitchGroup();
                            OnError();
                        }
                    }
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool getIp()
		{

            string groupName = DataModule<DataYunip>.instance.GetGroupName();
			if (StringTools.IsNullOrEmpty(groupName))
            {
                return false;
            }
			MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(SEVER_TYPE.GAME_SERVER).AddDataFresh("GetCurYunGroup", groupName);
			// Stored names are Base64 text; an empty result after decoding counts as failure, just
			// like an empty stored name.
			groupName = GlobalTool.decodeBase64(groupName);
			if (StringTools.IsNullOrEmpty(groupName))
            {
                return false;
            }
			MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(SEVER_TYPE.GAME_SERVER).AddDataFresh("DecodeYunGroup", groupName);
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("GetYunCengIp", groupName);
				}
			}

            // True only means the request was sent; the IP itself arrives later through
            // setYuncengIp or YuncengErr.
            return true;
		}

		/// <summary>
		/// 接收云层请求回来的IP
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Beebyte.Obfuscator.SkipRename]
        public void setYuncengIp(string ip)
		{
			OnSucc(ip);
		}

		/// <summary>
		/// 云层返回获取IP失败
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Beebyte.Obfuscator.SkipRename]
        public void YuncengErr(string err)
		{
			OnError();
		}
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnError()
		{
			MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(SEVER_TYPE.GAME_SERVER).AddData("GetYunIP", "Failed");
			EventSystem.sendEvent((System.Enum)Event_GetIP.getYunFaild, null);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSucc(string strIP)
		{
			MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(SEVER_TYPE.GAME_SERVER).AddData("GetYunIP", strIP);
			EventSystem.sendEvent((System.Enum)Event_GetIP.getYunSucc, strIP);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnRecvGroup(UserGroupInfo[] data)
        {
            // Runs even when data is null, leaving an empty in-memory list while settings keep the
            // old groups, since the save below is skipped.
            DataModule<DataYunip>.instance.clear();			// 接收IP时做清空动作，等于每次重启都获取一次云代理

            if (!data.IsNullOrDestroyed())
            {
				for(int i=0,max=data.Length; i<max; i++)
                {
					// Drops the first five characters of each group string, e.g. a 12-character
					// string keeps its last 7; index follows the server's order.
					string groupName = data[i].group.Substring(5, data[i].group.Length - 5);
                    YunGroupItem temp = new YunGroupItem();
                    temp.index = i;
                    temp.groupName = groupName;

					MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(SEVER_TYPE.GAME_SERVER).AddDataFresh(string.Format("RecvYun {0}", temp.index), temp.groupName);
					DataModule<DataYunip>.instance.AddItem(temp);
				}

                DataModule<DataYunip>.instance.SaveLocalCache();
            }
        }

        private enum CODE 
        {
            succ = 0,    
        }
    }
}
