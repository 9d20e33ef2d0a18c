/*
 * Resource contract: typed and untyped loads by name, GameObject clones from a path or an existing
 * object, unloading by path, and a settable asset-bundle switch.
 */
using System;
using UnityEngine;

namespace ValbeRo
{
    public interface IResourceManager
    {
        T getResource<T>(string name) where T : UnityEngine.Object;
        UnityEngine.Object[] getResources(string name);

        UnityEngine.GameObject getResourceClone(string path);

        UnityEngine.GameObject getResourceClone(UnityEngine.GameObject obj);
        void unloadResource(string path);
        bool useAssetBundle { get; set; }
    }
}
