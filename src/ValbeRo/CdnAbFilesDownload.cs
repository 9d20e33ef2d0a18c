/*
 * Downloads a list of asset bundle files from a root URL, with at most three requests in flight.
 * DownloadList stores the list and starts the first requests, and each completion arrives in
 * OnDownload. OnDownload counts the completion and logs success or failure. It then either sends
 * Event_START.Finish once the count equals the list length, or sends Event_START.Downloading with
 * the count and starts the next file. AbFileItem describes one file by name, local path and hash.
 */
using System.Runtime.CompilerServices;

namespace ValbeRo
{
    //下载一堆文件
    public class AbFileItem
    {
        public string filePath;
        public UnityEngine.Hash128 hashCode;
        public string fileName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetKey()
        {
            return fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is AbFileItem))
                return false;

            AbFileItem abItem = obj as AbFileItem;
            // Equality needs both the same fileName and the same hashCode. GetHashCode uses only
            // hashCode, so equal items always hash alike.
            if (abItem == null || fileName != abItem.fileName || hashCode != abItem.hashCode)
                return false;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return hashCode.GetHashCode();
        }
    }

    public class AbFilesDownload
    {
        private string _urlRoot;
        private AbFileItem[] _downList;
        private int _curDownIndex;
        private int _totalCount;
        private int _threadCount = 3;
        private int _finishCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRootUrl()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadList( string urlRoot, AbFileItem[] fileList )
        {
            if (fileList == null || fileList.Length == 0)
                return;
            _urlRoot = urlRoot;
            _downList = fileList;
            _totalCount = fileList.Length;

            // With 10 files and _threadCount 3, three downloads start here and each completion
            // starts the next until index 10. With 2 files, only two start.
            int count = _totalCount > _threadCount ? _threadCount : _totalCount;
            for (int i = 0; i < count; i++)
                downLoadNextFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDownload(HttpResult ret, HttpFile file)
        {
            // Failures count as finished too, so Finish is sent once every request has answered,
            // whatever its result.
            _finishCount++;
            if (ret != HttpResult.Succ)
            {
                UnityEngine.Debug.LogError(string.Format("Download assetBudle Failed :{0}", file.strUrl));
            }
            else
            {
                UnityEngine.Debug.Log(string.Format("recv file:{0}, recv count = {1}", file.strUrl, _finishCount));
            }
            if(_finishCount == _totalCount)
            {
                EventSystem.sendEvent(Event_START.Finish, null);
            }
            else
            {
                EventSystem.sendEvent(Event_START.Downloading, _finishCount);
                if( _curDownIndex < _totalCount )
                    downLoadNextFile();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void downLoadNextFile()
        {
            AbFileItem item = _downList[_curDownIndex];
            if(!SystemObjectEx.IsNullOrDestroyed(item))
            {
                // The remote URL is the root joined with the file name; item.filePath is passed
                // alongside it, with OnDownload as the completion callback.
                CdnFileManager.instance.DownAssetBundle(PathTool.Combine(_urlRoot, item.fileName),
                    item.filePath, OnDownload);
            }
            _curDownIndex++;
        }
    }
}
