using UnityEngine;
using System.IO;

namespace ValbeRo
{
    public class AssetBundleUpdateManager : MonoManagerBase<AssetBundleUpdateManager, IAssetBundleUpdateManager>, IAssetBundleUpdateManager
    {
        AbFilesDownload _downMgr = new AbFilesDownload();
        AbUpdateFilesParse _fileParse = new AbUpdateFilesParse();

        public string strServerRootUrl { get; set; }
        public string strLocalRootPath { get { return _strLoacelFilePath; } }

        string _strManifestName;
        public string strManifestName { get { return _strManifestName; } }
        string _strRemoteFilePath;
        string _strLoacelFilePath;

        public override void init()
        {
            base.init();
            strServerRootUrl = "http://assets.example/newfish/AssetBundle/";
            initPath();
            _fileParse.OnRet = OnParseRet;
            _fileParse.InitParse(_strRemoteFilePath, _strLoacelFilePath, _strManifestName);
        }

        private void initPath()
        {
#if UNITY_ANDROID
            _strManifestName = "Android";
#elif UNITY_IOS
            _strManifestName= "iOS";
#else
            _strManifestName = "Standalone";
#endif
            _strRemoteFilePath = PathTool.Combine(strServerRootUrl, _strManifestName);
            _strLoacelFilePath = string.Format("{0}/AssetBundle/", Application.persistentDataPath);

            if (!Directory.Exists(_strLoacelFilePath))
                Directory.CreateDirectory(_strLoacelFilePath);
            Debug.Log(_strRemoteFilePath);
            Debug.Log(_strLoacelFilePath);
        }

        void OnParseRet(bool ret)
        {
            if (ret)
            {
                Debug.Log(string.Format("begin update {0} files", _fileParse.GetDownList().Length));
                _downMgr.DownloadList(_strRemoteFilePath, _fileParse.GetDownList());
                if (_fileParse.GetDownList().Length <= 0)
                {
                    EventSystem.sendEvent(Event_START.Finish);
                }
                else
                {
                    EventSystem.sendEvent(Event_START.DownStart, _fileParse.GetDownList().Length);
                }

            }
            else
            {
                EventSystem.sendEvent(Event_START.Finish);
            }
        }
    }
}
