/*
 * Shows a picked-up item's icon and count at a start point, then flies it to a target and hides
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ValbeRo;
using QWData;

public class GetItemEffect : BaseEffect
{
	private Image _icon;
	private Text _num;
	protected override void onAwake()
	{
		base.onAwake();
		_icon = UITools.findChild<Image>(_transform, "Icon/Icon");
		_num = UITools.findChild<Text>(_transform, "Text");
	}
	public void Play(Vector3 from, Vector3 to, string icon, int num)
	{
		base.gameObject.SetActive(true);
		base.gameObject.transform.position = from;
		ImageEx.setPic(_icon, "Atlas/Shop/Shop", icon);
		_num.text = string.Format("x{0}", num.ToString()) ;
		// The two-second wait precedes a two-second move, so hide runs four seconds after Play.
		Sequence seq = DOTween.Sequence().PrependInterval(2);
        seq.Append(transform.DOMove(to, 2));

        seq.OnComplete(hide);
	}
}
