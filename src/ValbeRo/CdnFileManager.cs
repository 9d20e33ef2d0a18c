/*
 * Builds picture, text and asset bundle download requests and hands them to HttpClientManager.
 * Picture requests that have a cache are tracked by fileName: the first request leaves a
 * placeholder, and later requests for the same file are queued in a list. When a download for that
 * file completes, OnDownload takes the queue out of the dictionary and, on success, sends each
 * queued request again.
 */
using System.Collections.Generic;
using UnityEngine.UI;

namespace ValbeRo
{
    //CDN下载
    public class CdnFileManager : ManagerBase<CdnFileManager, ICdnFileManager>, ICdnFileManager
    {
	    //相同的下载请求
			private Dictionary<string, List<HttpPicture>> _samefileDict = new Dictionary<string, List<HttpPicture>>();

	    //重置对象
		public override void clear()
		{
			_samefileDict.Clear();
        	base.clear ();
		}

        public void OnDownload(HttpResult ret, string fileName)
        {
			if (!_samefileDict.ContainsKey(fileName)) return;
			// While the entry is still the null placeholder from checkSameDown, this returns and
			// the entry stays in the dictionary.
			if (_samefileDict[fileName].IsNullOrDestroyed())return;
			List<HttpPicture> listHttpPicture = _samefileDict[fileName];
			// Removing the entry before the loop means that on failure the queued requests are
			// dropped without being sent again; on success each is re-sent with no completion
			// callback.
			_samefileDict.Remove(fileName);
			int iLen = listHttpPicture.Count;
			for (int i = 0; i < iLen; i++)
			{
				HttpPicture http = listHttpPicture[i];
				if (ret != HttpResult.Succ)
				{
					continue;
				}
				HttpClientManager.instance.reqHttpGet(http);
			}
        }

		public bool DownImage(Image image, string url, bool useCache = true, bool defaultImage = true)
		{
			HttpPicture http;
			http = new HttpPicture();
			if (defaultImage)
			{
				// Shows a transparent sprite before the download is requested.
				image.setPic("Atlas/Common/Transparent", "Transparent");
			}
			http.imageObj = image;
			http.UseCache = useCache;		
			http.SetUrl(url);
			return InitDownPicture(http);
		}
		//异步加载RawImage
		public bool DownRawImage(RawImage image, string url, bool useCache = true)
		{
			HttpPicture http;
			http = new HttpPicture();
			http.rawImageObj = image;
			http.UseCache = useCache;
			http.SetUrl(url);
			return InitDownPicture(http);
		}
		public bool DownTexture(string url, OnDownCdnFile callBackFunc, bool useCache = true)
		{
			HttpPicture http;
			http = new HttpPicture();
			http.UseCache = useCache;
			http.SetUrl(url);
			http.onCallback = callBackFunc;
			return InitDownPicture(http);
		}
		//下载到特定地方，filePath相对readwrite的路径
		public bool DownTexture(string url, string filePath, OnDownCdnFile callBackFunc = null, bool useCache = true)
		{
			HttpPicture http;
			// Both url and filePath must be non-empty; otherwise nothing is requested and false is
			// returned.
			if (StringTools.IsNullOrEmpty(url))
			{
				return false;
			}
			else if (!StringTools.IsNullOrEmpty(filePath))
			{
				http = new HttpPicture();
				http.onCallback = callBackFunc;
				http.SetUrl(url);
				http.filePath = filePath;
				http.UseCache = useCache;
			}
			else
			{
				return false;
			}
			return InitDownPicture(http);
		}

		private bool InitDownPicture(HttpPicture http)
		{
			if (!http.IsNullOrDestroyed())
			{
				// Only requests with a cache are tracked for duplicates, but every non-null
				// request is still sent below with OnDownload as its completion handler.
				if (http.HaveCache)
				{
					checkSameDown(http.fileName, http);
				}
				HttpClientManager.instance.reqHttpGet(http, 30f, OnDownload);
				return true;
			}
			else
			{
				return false;
			}
		}

		private bool checkSameDown(string fileName, HttpPicture http)
		{
            //将相同的下载请求插入到一个队列
			if (!_samefileDict.ContainsKey(fileName))
			{
				// The first request for a fileName stores only a null placeholder and returns
				// false; the second creates the list, and it and every later request are appended,
				// returning true. For example, three requests for one file leave a list holding
				// the second and third.
				_samefileDict[fileName] = null;
				return false;
			}
			else if(null == _samefileDict[fileName])
			{
				_samefileDict[fileName] = new List<HttpPicture>();
			}
			_samefileDict[fileName].Add(http);
			return true;
		}

	    //下载任意文本
		public bool DownTxtFile(string url, string filePath, OnDownCdnFile callBackFunc)
		{
			HttpTxt http;
			if (StringTools.IsNullOrEmpty(url))
			{
				return false;
			}
			else
			{
				http = new HttpTxt();
				http.onCallback = callBackFunc;
				http.SetUrl(url);
				// filePath is optional here, unlike in the picture overload of DownTexture.
				if (!StringTools.IsNullOrEmpty(filePath))
				{
					http.filePath = filePath;
				}
				HttpClientManager.instance.reqHttpGet(http);
				return true;
			}
		}

		public bool DownAssetBundle(string url, string filePath, OnDownCdnFile callBackFunc)
		{
			HttpAssetBudle http;
			if (StringTools.IsNullOrEmpty(url))
			{
				return false;
			}
			http = new HttpAssetBudle();
			http.onCallback = callBackFunc;
			http.SetUrl(url);
			if (!StringTools.IsNullOrEmpty(filePath))
			{
				http.filePath = filePath;
			}
			HttpClientManager.instance.reqHttpGet(http);
			return true;
		}
		
		public bool DownloadFile(string url, bool bUseCache, OnDownCdnFile callBackFunc)
		{
			// There is no url check; this always sends the request and returns true.
			HttpTxt http = new HttpTxt();
			http.onCallback = callBackFunc;
			http.UseCache = bUseCache;
			http.SetUrl(url);
			HttpClientManager.instance.reqHttpGet(http);
			return true;
		}
	}
}
