/*
 * Loads Unity asset bundles from a local root folder and caches them by name with reference
 * counting. init sets the root path from AssetBundleUpdateManager and loads the
 * AssetBundleManifest, which LoadAb uses to load each bundle's direct dependencies recursively.
 * The getResource and getResources methods all go through LoadAb. LoadAb either adds a reference
 * to a cached AssetBundleItem or loads the file, caches it and records its dependencies.
 * unloadResouce removes one reference and drops the cache entry once the item has unloaded its
 * bundle.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;


namespace ValbeRo
{
    public class AssetBundleLoaderManager : MonoManagerBase<AssetBundleLoaderManager, IAssetBundleLoaderManager>, IAssetBundleLoaderManager
    {
        private string _assetbudlePath;
        private AssetBundleManifest _manifest;
        private int _abVersion;
        private Dictionary<string, AssetBundleItem> _dictAssetBundleList = new Dictionary<string, AssetBundleItem>();

        public string RootPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _assetbudlePath; }
        }

        public int AbVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _abVersion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _abVersion = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void clear()
        {
            base.clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init()
        {
            _assetbudlePath = AssetBundleUpdateManager.instance.strLocalRootPath;
            string fullPath = PathTool.Combine(AssetBundleUpdateManager.instance.strLocalRootPath, AssetBundleUpdateManager.instance.strManifestName);
            AssetBundle ab = AssetBundle.LoadFromFile(fullPath);
            // If the manifest bundle cannot be loaded, _manifest stays null and later bundles load
            // without their dependencies.
            if (ab == null)
                return;
            // The manifest object stays usable after its container bundle is unloaded with false.
            _manifest = (AssetBundleManifest)ab.LoadAsset("AssetBundleManifest");
            ab.Unload(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AssetBundleItem getResource(string name)
        {
            return LoadAb(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T getResource<T>(string name) where T : UnityEngine.Object
        {
            // Names are normalised to forward slashes and lower case, so "UI\Main.ab" becomes
            // "ui/main.ab" and different spellings of one bundle share one cache key.
            name = getAbName(name);

            AssetBundleItem ab = LoadAb(name);
            if (ab == null || ab.assetBundle == null)
                return null;
            // Only the first asset name the bundle reports is loaded, which suits bundles holding
            // a single asset of type T. A bundle with no assets yields null.
            string[] resNames = ab.assetBundle.GetAllAssetNames();
            if( resNames.Length > 0 )
                return ab.assetBundle.LoadAsset<T>(resNames[0]);
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getAbName(string name)
        {
            return name.Replace('\\', '/').ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object[] getResources(string name)
        {
            name = getAbName(name);

            AssetBundleItem ab = LoadAb(name);
            if( ab == null || ab.assetBundle == null)
                return null;
            // Returns every asset in the bundle; the reference taken by LoadAb stays with the
            // caller.
            return ab.assetBundle.LoadAllAssets();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void unloadResouce(string name)
        {
            name = getAbName(name);
            AssetBundleItem ab = GetCacheItem(name);
            if (ab == null)
                return;
            // SubRefCount nulls assetBundle only when the count reaches zero, so a non-null bundle
            // here means other holders remain and the entry must stay cached.
            ab.SubRefCount();
            if (ab.assetBundle != null)
                return;
            _dictAssetBundleList.Remove(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private AssetBundleItem GetCacheItem(string name)
        {
            if (_dictAssetBundleList.ContainsKey(name))
                return _dictAssetBundleList[name];
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private AssetBundleItem LoadAb(string name)
        {
            AssetBundleItem ab;
            if (StringTools.IsNullOrEmpty(name))
                return null;
            // A cache hit adds one reference and does not touch dependencies, since they were
            // referenced when the bundle was first loaded.
            ab = GetCacheItem(name);
            if (ab != null)
            {
                ab.AddRefCount();
                return ab;
            }
            string path = PathTool.Combine(RootPath, name);
            UnityEngine.Debug.Log(path);
            AssetBundle bundle = AssetBundle.LoadFromFile(path);
            // A missing or unreadable file returns null and nothing is cached.
            if (bundle == null)
                return null;
            ab = new AssetBundleItem(bundle, name);
            // The item is cached before its dependencies load. A dependency that leads back to it
            // then finds it in the cache and only adds a reference instead of recursing again.
            _dictAssetBundleList[name] = ab;
            if (_manifest != null )
            {
                // Each direct dependency goes through LoadAb, which adds one reference to it.
                // Recording its name lets SubRefCount release that reference when this item
                // reaches zero. Dependencies that fail to load are not recorded.
                var imports = _manifest.GetDirectDependencies(name);
                int iDependCount = imports.Length;
                for (int j = 0; j < iDependCount; j++)
                {
                    string strDependName = imports[j];
                    AssetBundleItem ab2 = LoadAb(strDependName);
                    if(ab2 != null )
                    {
                        ab.AddDepend(strDependName);
                    }
                }
            }
            return ab;
        }

    }
}
