/*
 * Shows a tip when the component starts and removes it after showTime seconds.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using Beebyte.Obfuscator;

namespace ValbeRo
{
	/// <summary>
	/// 提示信息控件
	/// </summary>
	public class TipItemTime : TipItemBase
	{
		public float showTime;

		public bool removeGO;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Start()
		{
			itemPath = "UIItem/TipsItem";	
			Show();
			// Invoke looks the method up by name, so renaming finish stops the tip from ever
			// closing.
			Invoke("finish", showTime);
		}
		
		#region 销毁相关

		[MethodImpl (MethodImplOptions.NoInlining)]
		[SkipRename]
		private void finish ()
		{
			clear();
			if (removeGO) Destroy(gameObject);
			else Destroy(this);
		}
		#endregion
	}
}
