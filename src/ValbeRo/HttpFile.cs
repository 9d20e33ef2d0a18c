/*
 * Base for downloads stored as files in a cdncache folder under the persistent data path. SetUrl
 * names the cache file after the URL's hash code and, when caching is on and that file exists,
 * redirects the URL to the local file. Subclasses handle received data in onRecvData, store it
 * with saveData and report through CallBack to onCallback.
 */
using UnityEngine;
using System.IO;

namespace ValbeRo
{
	public class HttpFile : HttpItem {

		protected string _fileName;
		public string fileName
		{
			get { return _fileName;}
		}

		protected string _filePath;
		public string filePath
		{
			get { return _filePath;}
			set { _filePath = value; } 
		}

		protected byte[] _saveData;

		/// <summary>
		/// Set this before SetUrl, which reads it to decide whether to load from the cached file.
		/// </summary>
		private bool _bUseCache;
		public bool UseCache
		{
			get { return _bUseCache;}
			set { _bUseCache = value; } 
		}

		protected bool _bHaveCache;
		public bool HaveCache
		{
			get { return _bHaveCache; }
		}

		public OnDownCdnFile  onCallback{ get;set;}

		protected override void onRecvData ()
		{
		}

		/// <summary>
		/// Null or destroyed data writes nothing and counts as success; FileMode.Create replaces
		/// any existing file.
		/// </summary>
		protected bool saveData(byte[] data)
		{
			if(SystemObjectEx.IsNullOrDestroyed(data))
			{
				return true;
			}
			
			try
			{
				CreateDir();

				Debug.Log(_filePath);

				FileStream stream = new FileStream(_filePath,FileMode.Create);

				//保存文件
				stream.Write(data,0,data.Length);
				stream.Flush();
				stream.Close();
				stream.Dispose();
				return true;
			}
			catch(System.Exception e)
			{
				Debug.LogError(e.Message);
				return false;
			}
		}

		protected bool saveData(string data)
		{
			if(SystemObjectEx.IsNullOrDestroyed(data))
			{
				return true;
			}

			// The writer opens without append, so an existing file is replaced; any exception is
			// logged and returns false.
			try
			{
				CreateDir();
				
				//保存文件
				StreamWriter outfile = new StreamWriter(_filePath,false);
				
				outfile.Write(data);
				outfile.Flush();
				outfile.Close();
				return true;
			}
			catch(System.Exception e)
			{
				Debug.LogError(e.Message);
				return false;
			}
		}

		//下载
		public override bool init (string url, float timeOut, onHttpCallback func = null)
		{
			return base.init (url, timeOut, func);
		}

		public override bool init (float timeOut, onHttpCallback func = null) 
		{
			return base.init (timeOut, func);
		}

		public virtual bool saveFile(string path)
		{
			_filePath = path;
			return saveData(_saveData);
		}

		protected override void onFailed (HttpResult ret, string result)
		{
			CallBack (ret);
		}

		protected void CallBack(HttpResult ret)
		{
			if(!SystemObjectEx.IsNullOrDestroyed(onCallback))
			{
				onCallback(ret, this);
			}
		}

		/// <summary>
		/// Creates directories up to the last separator in _filePath; a path without one creates
		/// nothing.
		/// </summary>
		protected void CreateDir()
		{
			int nLast = _filePath.LastIndexOf(Path.DirectorySeparatorChar);
			if(nLast >= 0)
			{
				PathTool.CreateDir(_filePath.Substring(0, nLast));
			}
		}

		public override void SetUrl (string url)
		{
			_strUrl = url;
			// A URL whose hash code is 42 gives the file name "42", with no extension.
			_fileName = GetCacheFileNameWithoutExtension();
			_filePath = Path.Combine(GetCdnCachePath(),_fileName);
			_bHaveCache = File.Exists(_filePath);

			// HaveCache keeps this result so subclasses can skip re-saving a file just loaded from
			// cache.
			if(_bUseCache && _bHaveCache)
			{
				_strUrl = "file:///" + _filePath;
			}
		}

		protected string GetCacheFileNameWithoutExtension()
		{
			if(StringTools.IsNullOrEmpty(_strUrl))
			{
				return string.Empty;
			}

			int _code = _strUrl.GetHashCode();
			return _code.ToString();
		}

		protected string GetCdnCachePath()
		{
			string _path = string.Format("{0}/cdncache/", Application.persistentDataPath);
			if(!Directory.Exists(_path))
			{
				Directory.CreateDirectory(_path);
			}
			
			return _path;
		}
	}
}
