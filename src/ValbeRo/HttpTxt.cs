/*
 * Downloads text into strContent, caches it at filePath when caching is on, then reports the
 * result.
 */
using UnityEngine;
using System.IO;

namespace ValbeRo
{
	public class HttpTxt : HttpFile {
		public string strContent;
		
		protected override void onRecvData ()
		{
			if(SystemObjectEx.IsNullOrDestroyed(_www.text))
			{
				CallBack(HttpResult.Error);
				return;
			}

			strContent = _www.text;
			saveFile(filePath);

			CallBack(HttpResult.Succ);
		}

		/// <summary>
		/// Returns false with caching off, and true without writing when the file already exists.
		/// </summary>
		public override bool saveFile (string path)
		{
			if(!UseCache)
			{
				return false;
			}
			else if(File.Exists(path))
			{
				return true;
			}

			_filePath = path;
			return saveData(strContent);
		}
	}
}
