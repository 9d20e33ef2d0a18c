/*
 * Drives one gun row in the equip list, showing the gun's name, price, icon, owned count and
 * remaining equip time, with buy and equip buttons. Init stores the gun's props data and its equip
 * record, then calls ShowUI. ShowUI first sets the lock and buttons from the owned count, then
 * overrides them when the equip record matches this gun and has time left. onUpdate refreshes the
 * countdown about once a second. When the countdown runs out, it hides the countdown and asks the
 * server for the equipped-item data again. Buying goes through a confirm dialog and a diamond
 * check, and the purchase and backpack events update the row afterward.
 */
using QWData;
using ValbeRo;
using DaldaDor;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class GunEquipItem : QWMonoBehaviour
{
	private QWText _txtName;

	private QWText _txtLeftTime;

	private QWText _txtCount;

	private QWText _txtUserDay;

	private QWText _txtPrice;

	private Image _imgItemIcon;

	private GameObject _goLockObj;

	private QWButton _btnBuy;

	private QWButton _btnEquip;

	private PropsInfo _gunItemInfo;

	private GunItemEquipInfo _gunItemEquipInfo;

	/// <summary>
	/// Starts as DateTime's default value, so the first throttled update after the countdown
	/// appears refreshes it at once.
	/// </summary>
	private DateTime _lastTime;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onAwake()
	{
		base.onAwake();
		_txtName = UITools.findChild<QWText>(_transform, "Name", false);
		_txtLeftTime = UITools.findChild<QWText>(_transform, "Time", false);
		_txtCount = UITools.findChild<QWText>(_transform, "Count", false);
		_txtUserDay = UITools.findChild<QWText>(_transform, "UserDay/Day", false);
		_txtPrice = UITools.findChild<QWText>(_transform, "BtnBuy/QWText", false);
		_imgItemIcon = UITools.findChild<Image>(_transform, "GunIcon", false);
		_goLockObj = _transform.FindChild("Lock").gameObject;
		_btnBuy = UITools.findChild<QWButton>(_transform, "BtnBuy", false);
		_btnEquip = UITools.findChild<QWButton>(_transform, "BtnEquip", false);
		// Both buttons start visible here; SetGunCount and ShowUI later decide which one stays
		// shown.
		_btnEquip.gameObject.SetActive(true);
		_btnBuy.gameObject.SetActive(true);
		_btnBuy.onClickFunc = OnBtnBuy;
		_btnEquip.onClickFunc = OnBtnEquip;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onStart()
	{
		base.onStart();
		// These events reach every row, so each handler checks that the event is about this row's
		// propsType.
		register(Event_UI.recvBuyPropsResponse, OnRecvBuyItem);
		register(Event_UI.recvBackpackModelChange, BackpackModelChange);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onUpdate()
	{
		if (SystemObjectEx.IsNullOrDestroyed(_gunItemEquipInfo))
		{
			return;
		}
		// The countdown is only visible when ShowUI found a matching record with time left.
		if (!_txtLeftTime.gameObject.activeSelf)
		{
			return;
		}
		DateTime now = DateTime.Now;
		TimeSpan span = now - _lastTime;
		// Only refreshes once more than a full second has passed. For example, updates 0.6 s and
		// 0.9 s after the last refresh are skipped, and one at 1.1 s refreshes.
		if (!(span.TotalSeconds > 1d))
		{
			return;
		}
		_lastTime = now;
		string time = GetTime();
		_txtLeftTime.text = time;
		// GetTime returns empty only when the remaining time is 0.
		if (!StringTools.IsNullOrEmpty(time))
		{
			return;
		}
		_txtLeftTime.gameObject.SetActive(false);
		ReqmsgBase.getNewItem<ReqUserEquipedItem>().req();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Init(PropsInfo gunItemData, GunItemEquipInfo gunItemEquipData)
	{
		_gunItemInfo = gunItemData;
		_gunItemEquipInfo = gunItemEquipData;
		ShowUI();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowUI()
	{
		// Hidden first, so the countdown only shows in the matched, time-left branch below.
		_txtLeftTime.gameObject.SetActive(false);
		_txtUserDay.text = GetLeftTimeDay(_gunItemInfo.lifeCycle);
		_txtName.text = _gunItemInfo.propsName;
		_txtPrice.text = _gunItemInfo.buyPropsPrice.ToString();
		ImageEx.setPic(_imgItemIcon, "Atlas/GameScene/Gun", _gunItemInfo.propsIcon);
		// Sets the defaults from the owned count; the early returns below keep them.
		SetGunCount();
		if (SystemObjectEx.IsNullOrDestroyed(_gunItemEquipInfo))
		{
			return;
		}
		if (_gunItemEquipInfo.itemTypeId != (uint)_gunItemInfo.propsType)
		{
			return;
		}
		if (_gunItemEquipInfo.leftTime > 0u)
		{
			_txtLeftTime.gameObject.SetActive(true);
			_txtLeftTime.text = GetTime();
			_goLockObj.SetActive(false);
			_btnBuy.gameObject.SetActive(false);
			_btnEquip.gameObject.SetActive(true);
			// Status 1 picks one label key and any other status picks the other. This matches
			// OnBtnEquip, where status 1 sends type 0.
			if (_gunItemEquipInfo.status == 1u)
			{
				_btnEquip.Text.text = LanguageManager.getValue(17101704);
			}
			else
			{
				_btnEquip.Text.text = LanguageManager.getValue(17101703);
			}
		}
		else
		{
			_txtLeftTime.gameObject.SetActive(false);
			// Repeats SetGunCount's visibility rules and resets the label to the key for statuses
			// other than 1.
			uint count = _gunItemInfo.PropsCount;
			_goLockObj.SetActive(count == 0u);
			_btnBuy.gameObject.SetActive(count == 0u);
			_btnEquip.gameObject.SetActive(count != 0u);
			_btnEquip.Text.text = LanguageManager.getValue(17101703);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private string GetLeftTimeDay(uint second)
	{
		if (second == 0u)
		{
			return LanguageManager.getValue(180314001);
		}
		// Converts seconds to whole days, rounding down. For example, 259200 gives 3, and 86399
		// gives 0 followed by the unit text.
		return (second / 3600u / 24u) + LanguageManager.getValue(150056);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetGunCount()
	{
		uint count = _gunItemInfo.PropsCount;
		_txtCount.text = count.ToString();
		// A count of 0 hides the count, shows the lock and buy button, and hides equip; any other
		// count does the reverse.
		_txtCount.gameObject.SetActive(count != 0u);
		_goLockObj.SetActive(count == 0u);
		_btnBuy.gameObject.SetActive(count == 0u);
		_btnEquip.gameObject.SetActive(count != 0u);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnRecvBuyItem(int nEvent, object param)
	{
		FishStructs.protoBuyItemResponse response = (FishStructs.protoBuyItemResponse)param;
		// A nonzero result or another gun's response is ignored. On success, the row unlocks and
		// swaps buy for equip right away, without waiting for new count data.
		if (response.result != 0)
		{
			return;
		}
		if (response.item_typeid != (uint)_gunItemInfo.propsType)
		{
			return;
		}
		_btnEquip.gameObject.SetActive(true);
		_btnBuy.gameObject.SetActive(false);
		_goLockObj.SetActive(false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void BackpackModelChange(int id, object param)
	{
		PropsType propsType = (PropsType)param;
		if (propsType != _gunItemInfo.propsType)
		{
			return;
		}
		ShowUI();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBtnEquip()
	{
		// Type 1 is the default. Only a record with status 1 switches to type 0, which is sent at
		// once with no confirmation.
		uint type = 1u;
		if (_gunItemEquipInfo != null && _gunItemEquipInfo.status == 1u)
		{
			type = 0u;
		}
		if (type == 0u)
		{
			ReqmsgBase.getNewItem<ReqEquippingItem>().req((uint)_gunItemInfo.propsType, type);
			return;
		}
		MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
		// The lambda reads _gunItemInfo when OK is clicked, not when the dialog opens.
		MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Confirm), () => ReqmsgBase.getNewItem<ReqEquippingItem>().req((uint)_gunItemInfo.propsType, type));
		MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(180316003), _gunItemInfo.propsName), string.Empty, false, true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBtnBuy()
	{
		MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
		MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Confirm), Buy);
		MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(180316001), _gunItemInfo.buyPropsPrice), string.Empty, false, true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Buy()
	{
		// Buys one unit when diamonds are at least the price. For example, a price of 100 with 99
		// diamonds opens the recharge prompt instead.
		if (DataModule<DataUser>.instance.diamond >= _gunItemInfo.buyPropsPrice)
		{
			ReqmsgBase.getNewItem<ReqNewBuyItem>().Request((uint)_gunItemInfo.propsType, 1u);
			return;
		}
		MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
		MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), () => MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge());
		MessageNotify.instance.showNotify(LanguageManager.getValue(171127011), string.Empty, false, true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private string GetTime()
	{
		uint remain = _gunItemEquipInfo.remainTime();
		if (remain == 0u)
		{
			return string.Empty;
		}
		// Turns the remaining seconds into days, hours and minutes. For example, 93784 s is 1 day,
		// 2 h and 3 min, so it takes the days-and-hours format with 1 and 2. 3700 s takes the
		// hours-and-minutes format with 1 and 1.
		TimeSpan span = new TimeSpan(0, 0, Convert.ToInt32(remain));
		if (span.Days > 0)
		{
			return string.Format(LanguageManager.getValue(180312006), span.Days, span.Hours);
		}
		return string.Format(LanguageManager.getValue(180312007), span.Hours, span.Minutes);
	}
}
