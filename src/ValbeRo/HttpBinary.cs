/*
 * Keeps downloaded bytes, writes them to the file path if one is set, and reports success or
 * error.
 */
using UnityEngine;

namespace ValbeRo
{
	public class HttpBinary : HttpFile {

		public HttpBinary ()
		{
		}

		protected override void onRecvData ()
		{
			if(SystemObjectEx.IsNullOrDestroyed(_www.bytes))
			{
				CallBack(HttpResult.Error);
				return;
			}

			_saveData = _www.bytes;

			if(!StringTools.IsNullOrEmpty(_filePath))
			{
				saveData(_saveData);
			}

			CallBack(HttpResult.Succ);
		}
	}
}
