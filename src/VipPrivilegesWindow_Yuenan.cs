/*
 * Runs the same VIP panel flow as VipPrivilegesWindow: widgets are cached once, levels are re-read
 * on every show, and browsing with previous and next is clamped. Recharge progress is shown as one
 * localized text line instead of a slider. RefreshVipExp computes the amount still needed for the
 * next level. It formats that amount, the next level number and two scaled figures into a single
 * language-table string. The description label is hidden every time the window is shown.
 */
using DG.Tweening;
using LanvoVex;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class VipPrivilegesWindow_Yuenan : WindowBase
{
	private Text _txtVipLevel;

	private QWText _txtVipExp;

	private QWButton _btnRecharge;

	private QWText _txtVipInfoLevel;

	private QWText _txtVipRewardDes;

	private QWText _txtVipPrivileges;

	private QWButton _btnPreLevel;

	private QWButton _btnNextLevel;

	private int _curVipLevel;

	private int _maxVipLevel;

	private int _tempVipLevel;

	protected override void onAwake()
	{
		_txtVipLevel = TransformEx.FindChild<Text>(_window, "Vip/VipLevel");
		_txtVipExp = TransformEx.FindChild<QWText>(_window, "VipExp");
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
		_txtVipRewardDes.gameObject.SetActive(value: false);
		_curVipLevel = (int)DataUser.instance.vipLevel;
		_maxVipLevel = DataVip.instance.MaxVipLevel();
		if (_curVipLevel != 0)
		{
			_tempVipLevel = _curVipLevel;
		}
		else
		{
			_tempVipLevel = 1;
		}
	}

	protected override void onShow()
	{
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
		// At the maximum level there is no next level, so the progress line is hidden and nothing
		// else is computed.
		if (_curVipLevel == _maxVipLevel)
		{
			_txtVipExp.gameObject.SetActive(value: false);
			return;
		}
		if (_curVipLevel > 0)
		{
			tDictVip vipData = DataVip.instance.GetVipData(_curVipLevel);
			span = vipData.VIP_EXP_Interval - vipData.VIP_EXP;
			progress = DataUser.instance.totalRechge - vipData.VIP_EXP;
			// Shortfall is the only figure that reaches the text: VIP_EXP_Interval 500 with total
			// recharge 300 gives 200.
			shortfall = vipData.VIP_EXP_Interval - DataUser.instance.totalRechge;
		}
		else
		{
			tDictVip dictVip = DataVip.instance.GetVipData(1);
			progress = DataUser.instance.totalRechge;
			span = dictVip.VIP_EXP;
			shortfall = span - progress;
		}
		// This uses the same truncation as GetVipPrivleges: a shortfall of 0.05 gives about
		// 166.67, minus the remainder 66.67, leaving 100.
		long roundedFigure = (long)(shortfall / 0.0003f - shortfall / 0.0003f % 100f);
		// N2 gives two decimals with group separators, plus a trailing space: a shortfall of 13.25
		// gives "2.00 ".
		string twoDecimalFigure = string.Format("{0:N2} ", (double)(shortfall / 6.625f));
		// The color conversion runs on the format string before it is filled, and the fields fill
		// slots 0 to 3 in this order: shortfall, next level, truncated figure, two-decimal figure.
		_txtVipExp.text = string.Format(NGui2UGui.ConvertColor(LanguageManager.getValue(140882)), shortfall, _curVipLevel + 1, roundedFigure, twoDecimalFigure);
		_txtVipExp.gameObject.SetActive(value: true);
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
		if (_tempVipLevel > 1)
		{
			if (_tempVipLevel < _maxVipLevel)
			{
				_btnPreLevel.gameObject.SetActive(value: true);
				_btnNextLevel.gameObject.SetActive(value: true);
			}
			else
			{
				// A value at or past the top snaps to the maximum and Next is hidden.
				_tempVipLevel = _maxVipLevel;
				_btnPreLevel.gameObject.SetActive(value: true);
				_btnNextLevel.gameObject.SetActive(value: false);
			}
		}
		else
		{
			// A value of 1 or below snaps to 1; Next shows only if a higher level exists.
			_tempVipLevel = 1;
			_btnPreLevel.gameObject.SetActive(value: false);
			_btnNextLevel.gameObject.SetActive(value: _maxVipLevel > 1);
		}
	}

	private void OnBtnPreClicked()
	{
		// The level changes without a bound check; clamping happens in OnTempVipLevelChange before
		// the text refresh.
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
