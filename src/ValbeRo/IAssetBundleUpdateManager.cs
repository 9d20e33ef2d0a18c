using UnityEngine;
using LitJson;
using QWData;
using LanvoVex;
using FishStructs;
#if UNITY_IPHONE && !UNITY_EDITOR
#endif

namespace ValbeRo
{
    public interface IAssetBundleUpdateManager
    {
        string strServerRootUrl { get; set; }
        string strLocalRootPath { get; }

        string strManifestName { get; }

    }

}
