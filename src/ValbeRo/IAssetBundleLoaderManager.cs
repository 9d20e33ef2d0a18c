/*
 * Resource contract keyed by name: get a typed Unity object, the bundle item or all objects, or
 * unload the resource.
 */
using System;

using UnityEngine;
using LitJson;

namespace ValbeRo
{
    public interface IAssetBundleLoaderManager
    {
        T getResource<T>(string name)
            where T : UnityEngine.Object;

        AssetBundleItem getResource(string name);

        void unloadResouce(string name);

        UnityEngine.Object[] getResources(string name);

    }
}
