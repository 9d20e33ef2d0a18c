/*
 * Loads assets either from AssetBundles or from Unity's Resources folders, depending on
 * useAssetBundle, which init resets to false. In Resources mode, when MainController reports that
 * skins are in use, a load first tries the path with a "_Skin" suffix and falls back to the plain
 * path if that finds nothing. The clone methods build on getResource. They instantiate a loaded
 * prefab, keep its original name and, for the path overload, call unloadResource afterwards.
 */
using UnityEngine;
using ValbeRo;
using System;
using UnityEngine.SceneManagement;

namespace ValbeRo
{
    /// <summary>
    /// 资源管理器
    /// </summary>
    public class ResourceManager : ManagerBase<ResourceManager, IResourceManager>, IResourceManager
    {
        /// <summary>
        /// 是否是从AssetBundle加载资源
        /// </summary>
        public bool useAssetBundle { get; set; }

        /// <summary>
        /// 初化操作
        /// </summary>
        public override void init()
        {
            base.init();

            // Loading goes through Resources until a caller switches this on.
            useAssetBundle = false;
        }

        /// <summary>
        /// 卸载AssetBundle中的资源
        /// </summary>
        /// <param name="path">AssetBundle文件路</param>
        public void unloadResource(string path)
        {
            // In Resources mode this does nothing, so callers can call it after any load without
            // checking the mode.
            if (useAssetBundle)
            {
                AssetBundleLoaderManager.instance.unloadResouce(path);
            }
        }

        /// <summary>
        /// 从AssetBundle中获取资源
        /// </summary>
        /// <typeparam name="T">资源</typeparam>
        /// <param name="path">Resouce的路径</param>
        /// <returns></returns>
        public T getResource<T>(string path) where T : UnityEngine.Object
        {
            if (useAssetBundle)
            {
                // AssetBundle mode has no skin fallback and returns whatever the bundle loader
                // gives.
                return AssetBundleLoaderManager.instance.getResource<T>(path);
            }
            else
            {
                T obj = null;
                if (MainController.instance.isUseSkin)
                {
                    // Example: "UI/Shop" becomes "UI/Shop_Skin".
                    string skinPath = string.Format("{0}_Skin", path);
                    // The as-cast gives null when an asset exists at that path but is not a T, and
                    // that null also triggers the plain-path load below.
                    obj = Resources.Load(skinPath, typeof(T)) as T;
                }

                if (obj == null)
                {
                    obj = Resources.Load(path, typeof(T)) as T;
                }

                return obj;
            }
        }

        /// <summary>
        /// 从AssetBundle中获取资源
        /// </summary>
        /// <param name="path">Resouces的路径</param>
        /// <returns></returns>
        public UnityEngine.Object[] getResources(string path)
        {
            UnityEngine.Object[] obj = null;

            string skinPath = null;

            if (useAssetBundle)
            {
                return AssetBundleLoaderManager.instance.getResources(path);
            }
            else
            {
                obj = null;
            }

            // This point is only reached in Resources mode, because AssetBundle mode has already
            // returned.
            if (obj == null)
            {
                if (MainController.instance.isUseSkin)
                {
                    skinPath = string.Format("{0}_Skin", path);
                    obj = Resources.LoadAll(skinPath);
                }
            }

            // Resources.LoadAll returns an empty array rather than null when nothing matches. The
            // length check is what lets a skin miss fall back to the plain path, and it also
            // covers skins being off.
            if (obj == null || obj.Length == 0)
            {
                obj = Resources.LoadAll(path);
            }

            return obj;
        }

        /// <summary>
        /// 通过资源路径获取克隆资源
        /// </summary>
        /// <param name="path">资源路径</param>
        /// <returns>GameObject</returns>
        public GameObject getResourceClone(string path)
        {
            // A null or empty path returns null without trying any load.
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            GameObject obj = null;
            // getResource also tries its own "_Skin" suffix on whatever path it receives when in
            // Resources mode.
            if (MainController.instance.isUseSkin)
            {
                string skinPath = string.Format("{0}_Skin", path);
                obj = this.getResource<GameObject>(skinPath);
            }

            if (obj == null)
            {
                obj = this.getResource<GameObject>(path);
            }

            if (obj == null)
            {
                return null;
            }
            else
            {
                // Instantiate names the copy with a "(Clone)" suffix, so the source name is
                // restored.
                GameObject item = GameObject.Instantiate(obj);
                item.name = obj.name;
                // Only the plain path is passed here, even when the skin variant was the one
                // loaded.
                unloadResource(path);
                return item;
            }
        }

        /// <summary>
        /// 获取克隆资源
        /// </summary>
        /// <param name="obj">待克隆的资源</param>
        /// <returns>GameObject</returns>
        public GameObject getResourceClone(GameObject obj)
        {
            if (obj.IsNullOrDestroyed())
            {
                return null;
            }
            else
            {
                // Unlike the path overload, nothing is unloaded, because the caller supplied the
                // source object.
                GameObject item = GameObject.Instantiate(obj);
                item.name = obj.name;
                return item;
            }
        }
    }

    /// <summary>
    /// Declares the same public members as ResourceManager, which passes this interface to
    /// ManagerBase.
    /// </summary>
    public interface IResourceManager : IManager
    {
        bool useAssetBundle { get; set; }

        void unloadResource(string path);

        T getResource<T>(string path) where T : UnityEngine.Object;

        UnityEngine.Object[] getResources(string path);

        GameObject getResourceClone(string path);

        GameObject getResourceClone(GameObject obj);
    }

}
