/*
 * Download contract for CDN files: images into UI Image or RawImage components, textures, text
 * files, asset bundles and other files. Most calls take a cache flag and a completion callback.
 * Each method also returns a bool of its own, separate from the callback.
 */
using UnityEngine;
using UnityEngine.UI;

using LitJson;

namespace ValbeRo
{
    public interface ICdnFileManager
    {
      bool DownImage(Image image, string url, bool useCache = true, bool defaultImage = true);
      
      bool DownRawImage(RawImage image, string url, bool useCache = true);

      bool DownTexture(string url, string filePath, OnDownCdnFile callBackFunc = null, bool useCache = true);

      bool DownTexture(string url, OnDownCdnFile callBackFunc = null, bool useCache = true);

      bool DownTxtFile(string url, string filePath, OnDownCdnFile callBackFunc);

      bool DownAssetBundle(string url, string filePath, OnDownCdnFile callBackFunc);

      bool DownloadFile(string url, bool bUseCache, OnDownCdnFile callBackFunc);
    }
}
