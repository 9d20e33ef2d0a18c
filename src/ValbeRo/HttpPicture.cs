/*
 * Downloads an image and shows it on an optional RawImage and Image. When caching is on and no
 * cached copy existed, it re-encodes the image as JPG or PNG, by the type guessed from the URL,
 * and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ValbeRo
{
	public class HttpPicture : HttpFile {

		private enum PictureType
		{
			Unknown,
			Png,
			Jpg,
		};

		private PictureType _picType = PictureType.Unknown;

		public Image imageObj{ get;set;}

		public RawImage rawImageObj{ get;set; }

		protected override void onRecvData ()
		{
			if(!SystemObjectEx.IsNullOrDestroyed(_www.texture))
			{
				Vector2 _pivot;
				Texture2D _tex = _www.texture;
				if(UseCache && !_bHaveCache)
				{
					// An Unknown type encodes nothing and leaves _saveData as it was before the
					// save.
					if(_picType == PictureType.Jpg)
					{
						_saveData = _tex.EncodeToJPG();
					}
					else if(_picType == PictureType.Png)
					{
						_saveData = _tex.EncodeToPNG();
					}

					saveData(_saveData);
				}

				if(!SystemObjectEx.IsNullOrDestroyed(rawImageObj))
				{
					rawImageObj.texture = _tex;
					rawImageObj.gameObject.SetActive(true);
				}

				if(!SystemObjectEx.IsNullOrDestroyed(imageObj))
				{
					_pivot = new Vector2(0.5f, 0.5f);
					if(!SystemObjectEx.IsNullOrDestroyed(imageObj.sprite))
					{
						// Keeps the old sprite's pivot as a fraction of its rect; pivot (50,25) in
						// a 100x100 rect gives (0.5,0.25).
						_pivot = new Vector2(imageObj.sprite.pivot.x / imageObj.sprite.rect.width, imageObj.sprite.pivot.y / imageObj.sprite.rect.height);
					}

					imageObj.gameObject.SetActive (true);
					imageObj.sprite = Sprite.Create(_tex, new Rect(0, 0, _tex.width, _tex.height), _pivot);
				}

				if(onCallback != null)
				{
					CallBack(HttpResult.Succ);
				}
			}
			else
			{
				CallBack(HttpResult.Error);
				return;
			}

			base.onRecvData ();
		}

		public override void SetUrl (string url)
		{
			base.SetUrl (url);

			string _str = url.ToLower();
			// ".jpg" is tested first, so a URL containing both gives Jpg.
			if(_str.Contains(".jpg"))
			{
				_picType = PictureType.Jpg;
			}
			else if(_str.Contains(".png"))
			{
				_picType = PictureType.Png;
			}
		}
	}
}
