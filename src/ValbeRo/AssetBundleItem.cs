/*
 * Tracks one loaded AssetBundle with a reference count and the names of the bundles it depends on.
 * AddRefCount is called on each reuse and SubRefCount on each release. When the count falls to
 * zero, the item releases one reference on each recorded dependency through
 * AssetBundleLoaderManager. It then unloads its bundle and asks the manager to drop its own name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace ValbeRo
{
    public class AssetBundleItem
    {
        /// <summary>
        /// Unsigned count. Only the step down to zero in SubRefCount triggers the release of
        /// dependencies and the bundle.
        /// </summary>
        private uint _refCount = 0;
        private AssetBundle _assetBundle = null;
        private string _name;
        private List<string> _dependList;

        /// <summary>
        /// A freshly loaded bundle starts with the one reference of the caller that loaded it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AssetBundleItem(AssetBundle assetBundle, string name)
        {
            _assetBundle = assetBundle;
            _name = name;
            _refCount = 1;
        }

        public AssetBundle assetBundle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _assetBundle; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRefCount()
        {
            _refCount++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SubRefCount()
        {
            _refCount--;
            if (_refCount == 0)
            {
                if( _dependList != null)
                {
                    int iDependLen = _dependList.Count;
                    for (int i = 0; i < iDependLen; i++)
                        AssetBundleLoaderManager.instance.unloadResouce(_dependList[i]);
                    _dependList.Clear();
                }
                if( _assetBundle != null )
                {
                    // Unload(false) frees the bundle's data but leaves assets already loaded from
                    // it alive.
                    _assetBundle.Unload(false);
                    // Nulling the field lets unloadResouce in the manager see that the bundle is
                    // gone and remove the cache entry.
                    _assetBundle = null;
                }
                AssetBundleLoaderManager.instance.unloadResouce(_name);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDepend(string depend)
        {
            if (StringTools.IsNullOrEmpty(depend))
                return;
            if (_dependList == null)
                _dependList = new List<string>();
            // Duplicate names are ignored, so each dependency is recorded once per item.
            if (!_dependList.Contains(depend))
                _dependList.Add(depend);
        }
    }
}
