/*
 * Sets up the iOS platform SDK. Reading config delegates to IosConfigMgr. Init registers an
 * IOSLogWriter, writes an "InitSDk" event and then reports success to SdkManager. getPay hands out
 * a fresh PayIos component.
 */
using UnityEngine;

namespace ValbeRo
{
	/// <summary>
	/// iOS SDK.
	/// </summary>
	public class IosSdk : SdkBase
	{
		public IosSdk ()
		{
		}

		public override void ReadConfig ()
		{
			IosConfigMgr config = new IosConfigMgr ();
			config.readConfig ();
		}

		public override void InitSdk ()
		{
			initProducts();

			Singleton<LogManager,ILogManager>.instance.addEventWriter(new IOSLogWriter());

			((IEventWriter)Singleton<LogManager, ILogManager>.instance).writeEvent("InitSDk", string.Empty, null);
			MonoManagerBase<SdkManager, ISdkManager>.instance.InitSdKSucc();
		}

		public override IPay getPay(int index = 0)
		{
			if (index == 0)
			{
				// Any existing PayIos is released before a new one is added. Any index other than
				// 0 yields null.
				PayIos pay = _gameObject.GetComponent<PayIos>();
				if (pay != null)
					pay.Release();
				return _gameObject.AddComponent<PayIos>();
			}
			return null;
		}

		private void initProducts()
		{
		}
	}
}
