/*
 * On wake, shows or hides the background's Yanhua child according to the YANHUA switch, and skips
 * this when the child is absent.
 */
using ValbeRo;
using DG.Tweening;
using QWData;
using UnityEngine;
using UnityEngine.UI;

public class HallMainPanel : QWMonoBehaviour
{
	protected override void onAwake()
	{
		base.onAwake();
		Transform transform = this._transform.Find("backgroud/Yanhua");
		if (!SystemObjectEx.IsNullOrDestroyed(transform))
		{
			transform.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.YANHUA, false));
		}
	}
}
