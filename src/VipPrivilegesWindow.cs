/*
 * Shows a VIP panel in two parts: the player's own level with recharge progress toward the next
 * level, and a browsable privilege description for any level. onAwake looks up the child widgets
 * once and wires the three buttons. Each onShow re-reads the player's level and the maximum level
 * from the data singletons, then refreshes both parts. _curVipLevel drives the progress block,
 * while _tempVipLevel is the browsed level. The previous and next buttons move _tempVipLevel, and
 * OnTempVipLevelChange pulls it back to between 1 and the maximum before the privilege text is
 * rebuilt.
 */
using DG.Tweening;
using LanvoVex;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class VipPrivilegesWindow : WindowBase
{
	private Text _txtVipLevel;

	private GameObject _goVipExp;

	private QWText _txtNeedRecharge;

	private QWText _txtVip;

	private Slider _vipExpSlider;

	private QWButton _btnRecharge;

	private QWText _txtVipInfoLevel;

	private QWText _txtVipRewardDes;

	private QWText _txtVipPrivileges;

	private QWButton _btnPreLevel;

	private QWButton _btnNextLevel;

	private int _curVipLevel;

	private int _maxVipLevel;

	private int _tempVipLevel;

	/// <summary>
	/// Captured once in onAwake so every RefreshVipExp shifts from the same base and repeated shows
	/// do not push the block further each time.
	/// </summary>
	private Vector2 _vipExpBasePos;

	protected override void onAwake()
	{
		_txtVipLevel = TransformEx.FindChild<Text>(_window, "Vip/VipLevel");
		_goVipExp = _window.FindChild("VipExp").gameObject;
		_vipExpBasePos = _goVipExp.transform.GetComponent<RectTransform>().anchoredPosition;
		_txtNeedRecharge = TransformEx.FindChild<QWText>(_window, "VipExp/TextNeedRecharge");
		_txtVip = TransformEx.FindChild<QWText>(_window, "VipExp/TextVip");
		_vipExpSlider = TransformEx.FindChild<Slider>(_window, "Slider");
		_btnRecharge = TransformEx.FindChild<QWButton>(_window, "BtnRecharge");
		_txtVipInfoLevel = TransformEx.FindChild<QWText>(_window, "VipInfo/VipLevel");
		_txtVipRewardDes = TransformEx.FindChild<QWText>(_window, "VipInfo/DesLabel");
		_txtVipPrivileges = TransformEx.FindChild<QWText>(_window, "VipInfo/Scroll View/Viewport/Content/QWText");
		_btnPreLevel = TransformEx.FindChild<QWButton>(_window, "VipInfo/BtnPre");
		_btnNextLevel = TransformEx.FindChild<QWButton>(_window, "VipInfo/BtnNext");
		_btnRecharge.onClickFunc = OnBtnRechargeClicked;
		_btnPreLevel.onClickFunc = OnBtnPreClicked;
		_btnNextLevel.onClickFunc = OnBtnNextClicked;
	}

	private void init()
	{
		_curVipLevel = (int)DataUser.instance.vipLevel;
		_maxVipLevel = DataVip.instance.MaxVipLevel();
		if (_curVipLevel != 0)
		{
			// A level-0 player starts browsing at level 1, the lowest level OnTempVipLevelChange
			// allows.
			_tempVipLevel = _curVipLevel;
		}
		else
		{
			_tempVipLevel = 1;
		}
	}

	protected override void onShow()
	{
		// init must run first so the levels match current player data, and OnTempVipLevelChange
		// must run before RefreshVipPrivileges so the browsed level is already clamped when its
		// text is built.
		init();
		OnTempVipLevelChange();
		RefreshVipExp();
		RefreshVipPrivileges();
	}

	private void RefreshVipExp()
	{
		float progress = 0f;
		float span = 1f;
		float shortfall = 0f;
		_txtVipLevel.text = _curVipLevel.ToString();
		if (_curVipLevel != _maxVipLevel)
		{
			_goVipExp.SetActive(value: true);
			if (_curVipLevel > 0)
			{
				tDictVip vipData = DataVip.instance.GetVipData(_curVipLevel);
				if (!SystemObjectEx.IsNullOrDestroyed(vipData))
				{
					// Progress is measured within the current level's band: VIP_EXP 100,
					// VIP_EXP_Interval 500 and total recharge 300 give span 400, progress 200,
					// slider 0.5 and shortfall 200.
					span = vipData.VIP_EXP_Interval - vipData.VIP_EXP;
					progress = DataUser.instance.totalRechge - vipData.VIP_EXP;
					shortfall = vipData.VIP_EXP_Interval - DataUser.instance.totalRechge;
				}
			}
			else
			{
				// Below level 1 the band runs from zero to level 1's VIP_EXP: total 30 against
				// VIP_EXP 100 gives slider 0.3 and shortfall 70.
				tDictVip dictVip = DataVip.instance.GetVipData(1);
				progress = DataUser.instance.totalRechge;
				span = dictVip.VIP_EXP;
				shortfall = span - progress;
			}
			// span starts at 1 so a missing row leaves 0/1 instead of dividing by zero.
			_vipExpSlider.value = progress / span;
			_txtNeedRecharge.text = shortfall.ToString();
			_txtVip.text = LanguageManager.getValue(150140) + (_curVipLevel + 1);
			// The offset is added to the original anchored position, so the block sits half the
			// text width from where it started.
			float textWidth = _txtNeedRecharge.preferredWidth;
			Vector2 anchoredPosition = _vipExpBasePos;
			_goVipExp.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(anchoredPosition.x + textWidth / 2f, anchoredPosition.y);
		}
		else
		{
			_vipExpSlider.value = 1f;
			_goVipExp.SetActive(value: false);
		}
	}

	private void RefreshVipPrivileges()
	{
		_txtVipInfoLevel.text = LanguageManager.getValue(150140) + _tempVipLevel + LanguageManager.getValue(150139);
		_txtVipPrivileges.text = DataVipPrivileges.instance.GetVipPrivleges(_tempVipLevel);
	}

	private void OnBtnRechargeClicked()
	{
		WindowManager.ClearCache();
		MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
	}

	private void OnTempVipLevelChange()
	{
		// Level 1 hides the previous button; the next button shows only if a higher level exists.
		if (_tempVipLevel > 1)
		{
			if (_tempVipLevel >= _maxVipLevel)
			{
				// Stepping past the top snaps back to the maximum: with a maximum of 10, a level
				// of 11 becomes 10 and Next is hidden.
				_tempVipLevel = _maxVipLevel;
				_btnPreLevel.gameObject.SetActive(value: true);
				_btnNextLevel.gameObject.SetActive(value: false);
			}
			else
			{
				_btnPreLevel.gameObject.SetActive(value: true);
				_btnNextLevel.gameObject.SetActive(value: true);
			}
		}
		else
		{
			// Any value of 1 or below, including 0 after Pre is pressed at level 1, snaps to 1;
			// with a maximum of 1, Next stays hidden as well.
			_tempVipLevel = 1;
			_btnPreLevel.gameObject.SetActive(value: false);
			_btnNextLevel.gameObject.SetActive(_maxVipLevel > 1);
		}
	}

	private void OnBtnPreClicked()
	{
		// The level changes without a bound check here; OnTempVipLevelChange clamps it before the
		// text is refreshed.
		_tempVipLevel--;
		OnTempVipLevelChange();
		RefreshVipPrivileges();
	}

	private void OnBtnNextClicked()
	{
		_tempVipLevel++;
		OnTempVipLevelChange();
		RefreshVipPrivileges();
	}
}
