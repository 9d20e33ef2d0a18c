/*
 * Shows a tip, holds it still for two seconds, then slides it upward over one second before
 * removing it.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using Beebyte.Obfuscator;

namespace ValbeRo
{
	/// <summary>
	/// 提示信息控件
	/// </summary>
	public class TipItemToast : TipItemBase
	{
		float _waitTime = 2f;
		float _showTime = 1f;
		float _moveDist = 50;

		public bool removeGO;

		float _startTime;//开始显示的时间
		float _startY;

		[MethodImpl (MethodImplOptions.NoInlining)]
		void Start()
		{
			UnityEngine.Debug.Log(_transform.localScale);
			itemPath = "UIItem/TipsItem";
			Show();
			_startTime = Time.time;
			_startY = _tipObj.transform.localPosition.y;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		void Update()
		{
			float time = Time.time - _startTime;
			if (time > _waitTime)
			{
				if (time > _waitTime + _showTime)
				{
					finish();
				}
				else
				{
					// Fraction of the one-second slide that has elapsed: at 2.5 s it is 0.5,
					// lifting the tip 25 of the 50 units above its starting height.
					move((time - _waitTime) / _showTime);
				}
			}
		}

		//向上移动
		[MethodImpl (MethodImplOptions.NoInlining)]
		void move (float percent)
		{
			if (!_tipObj.IsNullOrDestroyed())
				_tipObj.transform.localPosition = new Vector3(_tipObj.transform.localPosition.x, _startY + _moveDist * percent, _tipObj.transform.localPosition.z);
		}


		#region 销毁相关
		
		[MethodImpl (MethodImplOptions.NoInlining)]
		private void finish ()
		{
			clear();
			// With removeGO set, the whole object is removed; otherwise only this component is
			// destroyed.
			if (removeGO) Destroy(gameObject);
			else Destroy(this);
		}
		#endregion
	}
}
