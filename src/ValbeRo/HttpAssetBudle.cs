/*
 * Loads an AssetBundle from the downloaded bytes on first access and caches it until Release.
 */
using UnityEngine;

namespace ValbeRo
{
	public class HttpAssetBudle : HttpBinary
	{
        private AssetBundle _assetBundle;
		public AssetBundle assetBundle
		{
			get
			{
				if (null == _assetBundle && null != _www && null != _www.bytes)
				{
					_assetBundle = AssetBundle.LoadFromMemory(_www.bytes);
				}
				return _assetBundle;
			}
		}

		public void Release()
		{
			if (null != _assetBundle)
			{
				// Passing false keeps objects already loaded from the bundle.
				_assetBundle.Unload(false);
				_assetBundle = null;
			}
		}
	}
}
