/*
 * Rule panel that hides its own GameObject when its btnClose child is clicked; RankWindow
 * activates it on a rule click.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValbeRo;

public class RewardPanel : QWMonoBehaviour 
{
	private QWButton _btnClose;

	private void Awake()
	{

		_btnClose=_transform.Find("btnClose").GetComponent<QWButton>();
		_btnClose.onClickFunc=OnCloseClick;
	}

	void Start () 
	{
	
	}

	private void OnCloseClick()
	{
		_gameObject.SetActive (false);
	}
}
