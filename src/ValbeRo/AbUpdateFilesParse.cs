/*
 * Works out which asset bundles must be fetched by comparing the bundle hashes in a local
 * AssetBundleManifest with those in a manifest downloaded through the CDN file manager. InitParse
 * stores the paths, fills _oldList from the local manifest, then starts the download. The callback
 * fills _newList, skipping names that resolve outside the local folder, and CompareList builds
 * _downList from bundles that are new, changed or missing on disk. It then writes the fetched
 * manifest over the local one and reports through OnRet, which gets false when the download or its
 * bundle is unusable.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

namespace ValbeRo
{
    public class AbUpdateFilesParse
    {
        string _strRemotePath;
        string _strLocalPath;
        string _strManifestName;
        HttpAssetBudle _downAssetBudle;
        OnParseRet onRet;
        /// <summary>
        /// Keyed by bundle name; a repeated name keeps the last item written.
        /// </summary>
        Dictionary<string, AbFileItem> _oldList = new Dictionary<string, AbFileItem>();
        Dictionary<string, AbFileItem> _newList = new Dictionary<string, AbFileItem>();
        public List<AbFileItem> _downList = new List<AbFileItem>();
        public OnParseRet OnRet
        {
            set
            {
                onRet = value;
            }
            get
            {
                return onRet;
            }
        }
        //step 1
        public bool InitParse(string strRemoteFile, string strLocalFile, string strManifestName)
        {
            this._strRemotePath = strRemoteFile;
            this._strLocalPath = strLocalFile;
            this._strManifestName = strManifestName;
            // The local manifest is read first so _oldList is ready before the download callback
            // compares against it.
            readLocalManifest();
            downloadManifest();
            // The return value carries no outcome; success or failure is reported only through
            // OnRet.
            return true;
        }
        /// <summary>
        /// 获取需要下载的文件列表
        /// </summary>
        public AbFileItem[] GetDownList()
        {
            return _downList.ToArray();
        }
        public void Clear()
        {
            // Only the download list is emptied; _oldList and _newList are cleared again by the
            // next InitParse.
            _downList.Clear();
        }
        /// <summary>
        /// 从hfs服务器上获取服务器的牧顿文件，以供比较
        /// </summary>
        void downloadManifest()
        {
            string downPath = PathTool.Combine(_strRemotePath, _strManifestName);
            _newList.Clear();
            // The parsed result arrives in onDownloadManifest, which drives the rest of the
            // comparison.
            ManagerBase<CdnFileManager, ICdnFileManager>.instance.DownAssetBundle(downPath
                , string.Empty, onDownloadManifest);
        }
        //从本地文件中读取牧顿文件
        void readLocalManifest()
        {
            //先读取本地的牧顿文件
            AssetBundle tempAb = null;
            AssetBundleManifest manifest = null;
            string[] list = null;
            string fileName = null;
            _oldList.Clear();
            string localFullName = PathTool.Combine(_strLocalPath, _strManifestName);
            // With no local manifest _oldList stays empty, so every bundle named by the server is
            // queued.
            if (!File.Exists(localFullName))
                return;
            tempAb = AssetBundle.LoadFromFile(localFullName);
            if (tempAb.IsNullOrDestroyed())
                return;

            manifest = tempAb.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
            list = manifest.GetAllAssetBundles();
            foreach (var file in list)
            {
                fileName = file;
                AbFileItem fileItem = new AbFileItem();
                fileItem.fileName = fileName;
                fileItem.hashCode = manifest.GetAssetBundleHash(fileName);
                _oldList[fileItem.fileName] = fileItem;
            }
            // Unload(false) keeps the loaded manifest object alive; the hashes have already been
            // copied out.
            tempAb.Unload(false);
        }
        /// <summary>
        /// 根据服务器的牧顿文件获取差异文件列表
        /// </summary>
        void onDownloadManifest(HttpResult ret, HttpFile result)
        {
            if (ret != HttpResult.Succ)
            {
                OnFailed();
                return;
            }
            _downAssetBudle = result as HttpAssetBudle;
            if (_downAssetBudle.IsNullOrDestroyed() || _downAssetBudle.assetBundle.IsNullOrDestroyed())
            {
                OnFailed();
                return;
            }
            AssetBundleManifest manifest = _downAssetBudle.assetBundle.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
            string[] list = manifest.GetAllAssetBundles();

            string fileName = null;
            foreach (var file in list)
            {
                fileName = file;
                AbFileItem fileItem = new AbFileItem();
                fileItem.fileName = fileName;
                // Only server items get a filePath, because CompareList checks the disk through
                // them.
                fileItem.filePath = PathTool.Combine(_strLocalPath, fileName);
                if (!isInsideLocalPath(fileItem.filePath))
                {
                    Debug.LogWarning(string.Format("skip asset bundle outside local path: {0}", fileName));
                    continue;
                }
                fileItem.hashCode = manifest.GetAssetBundleHash(fileName);
                _newList[fileItem.fileName] = fileItem;
            }
            CompareList();

        }

        /// <summary>
        /// Resolves both paths to absolute form and requires the target to sit under the base
        /// folder. With base "/data/ab", "../x" resolves to "/data/x" and is rejected. The
        /// separator appended below stops "/data/abc/x" from matching "/data/ab". The match is
        /// ordinal, so it is case-sensitive, and any path that GetFullPath throws on counts as
        /// outside.
        /// </summary>
        bool isInsideLocalPath(string fullPath)
        {
            try
            {
                string basePath = Path.GetFullPath(string.IsNullOrEmpty(_strLocalPath) ? "." : _strLocalPath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    basePath += Path.DirectorySeparatorChar;
                string target = Path.GetFullPath(fullPath);
                return target.StartsWith(basePath, StringComparison.Ordinal);
            }
            catch (Exception)
            {
                return false;
            }
        }

        void OnFailed()
        {
            if (OnRet != null)
                OnRet(false);
        }

        void CompareList()
        {

            //得到的结果是最新版本的
            if (_newList.Count != 0)
            {
                _downList.Clear();
                foreach (var item in _newList)
                {
                    AbFileItem fileItem = item.Value;
                    if (_oldList.ContainsKey(item.Key))
                    {
                        AbFileItem olditem = _oldList[item.Key];
                        // A bundle is skipped only when its item equals the old one and its file
                        // exists. A new name, a changed item or a missing file queues it.
                        if (fileItem.Equals(olditem))
                        {
                            if (File.Exists(fileItem.filePath))
                            {
                                continue;
                            }
                        }
                    }
                    // The manifest below is saved before the downloads, so a stale copy is removed
                    // now; an interrupted update then finds the file missing and fetches it again.
                    if (File.Exists(fileItem.filePath))
                        File.Delete(fileItem.filePath);
                    _downList.Add(fileItem);
                }

                // Saving happens before any queued download runs.
                SaveManifest();
            }
            if (OnRet != null)
                OnRet(true);
        }
        #region maintence
        public void SaveManifest()
        {
            // Guards against a second call, since a successful save clears _downAssetBudle below.
            if (_downAssetBudle.IsNullOrDestroyed())
                return;
            Debug.Log(PathTool.Combine(_strLocalPath, _strManifestName));
            _downAssetBudle.saveFile(PathTool.Combine(_strLocalPath, _strManifestName));
            if (!_downAssetBudle.assetBundle.IsNullOrDestroyed())
                _downAssetBudle.assetBundle.Unload(false);
            _downAssetBudle = null;
        }
        #endregion
    }
}
