/*
 * Shows the month-card panel and lets the player claim rewards, buy the card, or put on and take
 * off the month-card barbette. onAwake looks up the UI objects, hides every reward item, and
 * registers handlers for the month-card info and item-wear events. Each time the window is enabled
 * it asks MonthCardManager for fresh info. The reply arrives through OnRecvMonthCardInfo, which
 * caches DataMonthCard's MonthCard and redraws the texts, item states and equip state from it.
 * Item clicks either request the reward or go to GoRecharge. Wear results come back through
 * ItemWearNotify, which updates DataProps and redraws the equip state.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using QWData;
using ValbeRo;
using DaldaDor;
using DG.Tweening;
using Object = UnityEngine.Object;

/// <summary>
/// 月卡领取界面
/// </summary>
public class MonthCardWindow : WindowBase
{
	/// <summary>
	/// The gold, barbette-chip and sign-in buttons all share OnItemClicked as their click handler.
	/// </summary>
	private QWButton _btnGold;
	private QWButton _btnBarbetteChip;
	private QWButton _btnSignIn;
	private GameObject _goBarbette;

	private QWButton _btnBuy;

	//奖励已领取标识
	private GameObject _goGoldReceived;
	private GameObject _goBarbetteChipReceived;
	private GameObject _goBarbetteChipHand;

	private GameObject _goNoneMonthCard;
	private GameObject _goHaveMonthCard;
	private QWText _leftDayText;		//剩余天数

	private QWText _buyText;			//内购文字

	private QWButton _btnEquip;
	private QWText _equipText;

	private GameObject _goEquipState;

	/// <summary>
	/// Set only in OnRecvMonthCardInfo. SetItemsText, SetItemsStatus, SetEquipInfo and
	/// OnItemClicked all read it, so they depend on that event having arrived first.
	/// </summary>
	private MonthCardInfo _monthCardInfo;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public MonthCardWindow()
	{
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onAwake()
	{
		// All paths are relative to _window. If a child is renamed, Find returns null and the
		// lookup chain throws here.
		_btnGold = _window.Find ("Main/ItemCoin").GetComponent<QWButton> ();
		_btnBarbetteChip = _window.Find ("Main/ItemBarbetteChip").GetComponent<QWButton> ();
		_btnSignIn = _window.Find ("Main/ItemSignIn").GetComponent<QWButton> ();
		_goBarbette = _window.Find ("Main/ItemBarbette").gameObject;

		_btnBuy = _window.Find ("Main/BtnBuy").GetComponent<QWButton> ();

		_goGoldReceived = _btnGold.transform.Find ("Received").gameObject;
		_goBarbetteChipReceived = _btnBarbetteChip.transform.Find ("Received").gameObject;
		_goBarbetteChipHand = _btnBarbetteChip.transform.Find ("NewQipao").gameObject;

		_goNoneMonthCard = _window.Find ("Main/Coin").gameObject;
		_goHaveMonthCard = _window.Find ("Main/Left").gameObject;
		_leftDayText = _goHaveMonthCard.transform.Find ("LeftDay").GetComponent<QWText> ();

		_buyText = _btnBuy.transform.Find ("Label").GetComponent<QWText> ();

		_goEquipState = _goBarbette.transform.Find ("Equip/State").gameObject;

		_btnEquip = _goBarbette.transform.Find ("Equip/BtnEquip").GetComponent<QWButton> ();
		_equipText = _btnEquip.transform.Find ("Label").GetComponent<QWText> ();

		// Every reward item starts hidden. SetItemsText shows only the types listed in infoList,
		// and nothing in this class hides them again.
		_btnGold.gameObject.SetActive (false);
		_goBarbette.SetActive (false);
		_btnBarbetteChip.gameObject.SetActive (false);
		_btnSignIn.gameObject.SetActive (false);

		_btnGold.onClickFunc = OnItemClicked;
		_btnBarbetteChip.onClickFunc = OnItemClicked;
		_btnSignIn.onClickFunc = OnItemClicked;

		_btnBuy.onClickFunc = GoRecharge;
		_btnEquip.onClickFunc = OnBtnEquipClicked;

		// These registrations connect server responses to redraws. Without them, the request sent
		// in OnEnable would never refresh the panel.
		register(Event_UI.OnRecvMonthCardInfo, OnRecvMonthCardInfo);
		register(Event_UI.recvItemWearNotify, ItemWearNotify);
	}

	/// <summary>
	/// Runs on every activation, so reopening the window always re-queries the server instead of
	/// reusing the cached _monthCardInfo.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void OnEnable()
	{
		//请求月卡信息
		MonthCardManager.instance.ReqMonthCardInfo ();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onStart ()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	void OnRecvMonthCardInfo(int id, object param)
	{
		// Order matters: SetItemsText makes the items visible, and then SetItemsStatus sets their
		// interactivity and received markers.
		_monthCardInfo = DataMonthCard.instance.MonthCard;

		//设置各Text
		SetItemsText ();
		//设置各选项状态
		SetItemsStatus ();
		//设置装扮状态
		SetEquipInfo ();
	}

	/// <summary>
	/// 设置选项状态
	/// </summary>
	/// <param name="button">Button.</param>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void SetItemEnable(QWButton button, bool enable)
	{
		// Turning off the Animator stops the item's animation together with its clickability. The
		// button must have an Animator, or this line throws.
		button.interactable = enable;
		button.transform.GetComponent<Animator> ().enabled = enable;
	}

	/// <summary>
	/// 设置各文字显示
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void SetItemsText()
	{
		// Any infoList entry whose type is not in the switch is ignored.
		foreach(var item in _monthCardInfo.infoList)
		{
			MonthCardRewardType type = item.type;
			QWText text;
			switch(type)
			{
			case MonthCardRewardType.Type_Coin:
				//金币
				_btnGold.gameObject.SetActive (true);
				text = _btnGold.transform.Find ("Content").GetComponent<QWText> ();
				// item.num is filled into the localized template. For example, num 5000 produces
				// the template with 5000 in its first placeholder.
				text.text = string.Format (LanguageManager.getValue (180111001), item.num);
				break;

			case MonthCardRewardType.Type_BarbetteChip:
				//炮台碎片
				_btnBarbetteChip.gameObject.SetActive (true);
				text = _btnBarbetteChip.transform.Find ("Content").GetComponent<QWText> ();
				text.text = string.Format (LanguageManager.getValue (180111002), item.num);
				break;

			case MonthCardRewardType.Type_Barbette:
				//装扮
				_goBarbette.SetActive (true);
				break;

			case MonthCardRewardType.Type_Sign:
				//补签卡
				_btnSignIn.gameObject.SetActive (true);
				var manager = DataMonthCard.instance;
				//计算签到奖励比例
				var signText = _btnSignIn.transform.Find ("Content").GetComponent<QWText> ();
				// The sign-in text ignores item.num and uses DataMonthCard's
				// ShowMonthCardSignRate.
				signText.text = string.Format (LanguageManager.getValue (180111003), manager.ShowMonthCardSignRate);
				break;

			default:
				break;
			}
		}
	}

	/// <summary>
	/// 设置各选项状态
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void SetItemsStatus()
	{
		// There are three states: card with a pending reward (claimable, hand shown), card with no
		// pending reward (disabled, received markers shown), and no card (all enabled so clicks
		// lead to purchase).
		if (_monthCardInfo.HasMonthCard)
		{
			if (_monthCardInfo.HasReward)
			{
				//有未领取的奖励，启用领取按钮
				SetItemEnable (_btnGold, true);
				SetItemEnable (_btnBarbetteChip, true);

				_goGoldReceived.SetActive (false);
				_goBarbetteChipReceived.SetActive (false);
				_goBarbetteChipHand.SetActive (true);
			}
			else
			{
				//无未领取奖励，显示已领取标识
				SetItemEnable (_btnGold, false);
				SetItemEnable (_btnBarbetteChip, false);

				_goGoldReceived.SetActive (true);
				_goBarbetteChipReceived.SetActive (true);
				_goBarbetteChipHand.SetActive (false);
			}
			// Once a card is owned, the sign-in item is disabled whether or not a reward is
			// pending.
			SetItemEnable (_btnSignIn, false);

			_goNoneMonthCard.SetActive (false);
			_goHaveMonthCard.SetActive (true);
			_leftDayText.text = _monthCardInfo.leftDay.ToString ();
			// With a card, the buy label switches to a localized string and the remaining days
			// show in _leftDayText.
			_buyText.text = LanguageManager.getValue (10000035);
		}
		else
		{
			//没有月卡，启用按钮，显示购买
			SetItemEnable (_btnGold, true);
			SetItemEnable (_btnBarbetteChip, true);
			SetItemEnable (_btnSignIn, true);

			//隐藏已领取标识
			_goGoldReceived.SetActive (false);
			_goBarbetteChipReceived.SetActive (false);
			_goBarbetteChipHand.SetActive (false);

			_goNoneMonthCard.SetActive (true);
			_goHaveMonthCard.SetActive (false);
			// Without a card, the buy label is the fixed literal price, not a localized value.
			_buyText.text = "￥28";
		}
	}

	/// <summary>
	/// 设置装扮状态
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void SetEquipInfo()
	{
		//显示状态
		if (_monthCardInfo.HasMonthCard)
		{
			// The month-card barbette counts as worn when DataProps' equipped barbette type equals
			// it. This decides both the state marker and the button label.
			if (DataProps.instance.EquipBarbetteType == PropsType.TYPE_MONTH_CARD_BARBETTE_ID)
			{
				_goEquipState.SetActive (true);
				_equipText.text = LanguageManager.getValue(17101704);
			}
			else
			{
				_goEquipState.SetActive (false);
				_equipText.text = LanguageManager.getValue(17101703);
			}
			_btnEquip.interactable = true;
		}
		else
		{
			// Without a card, the equip button is disabled and shows the same label as the
			// not-worn case.
			_equipText.text = LanguageManager.getValue(17101703);
			_btnEquip.interactable = false;
			_goEquipState.SetActive (false);
		}
	}

	/// <summary>
	/// 选项点击事件
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void OnItemClicked()
	{
		// With a card, a click requests the reward. This handler does not check HasReward;
		// SetItemsStatus instead makes the buttons non-interactable when nothing is pending.
		if (_monthCardInfo.HasMonthCard) 
		{
			//请求领取奖励
			MonthCardManager.instance.ReqReceiveMonthCardReward ();
		} 
		else 
		{
			//先购买月卡
			GoRecharge ();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	void OnBtnEquipClicked()
	{
		EquipOperateType type;
		// Toggles the wear state: equip when the month-card barbette is not worn, unload when it
		// is. The result comes back through ItemWearNotify.
		if (DataProps.instance.EquipBarbetteType != PropsType.TYPE_MONTH_CARD_BARBETTE_ID) 
		{
			type = EquipOperateType.Type_Equip;
		} 
		else 
		{
			type = EquipOperateType.Type_Unload;
		}
		PropsManager.instance.ReqItemWear (PropsType.TYPE_MONTH_CARD_BARBETTE_ID, type);
	}

	/// <summary>
	/// 道具穿戴通知
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void ItemWearNotify (int id, object param)
	{
		// The event parameter must be a BarbetteWearResultInfo, or the cast throws.
		var wearInfo = (BarbetteWearResultInfo)param;

		// A non-zero result shows a failure notice and returns early, leaving DataProps and the
		// display unchanged.
		if (wearInfo.result != 0)
		{
			MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101710));
			return;
		}

		var message = string.Empty;

		// A toast appears only for item type 4000006. Type 0 picks one message and any other type
		// picks the second.
		if (wearInfo.itemTypeId == 4000006)
		{
			switch(wearInfo.type)
			{
			case 0:
				message = LanguageManager.getValue(180111004);
				break;

			default:
				message = LanguageManager.getValue(180111005);
				break;
			}
		}

		if (!string.IsNullOrEmpty (message))
		{
			TipsManager.instance.CreateToast(message);
		}

		// Type 0 clears the equipped barbette to TYPE_UNKNOWN. Any other type stores itemTypeId
		// cast to PropsType; for example, type 1 with itemTypeId 4000006 stores
		// (PropsType)4000006.
		if (wearInfo.type != 0)
		{
			DataProps.instance.EquipBarbetteType = (PropsType)wearInfo.itemTypeId;
		}
		else
		{
			DataProps.instance.EquipBarbetteType = PropsType.TYPE_UNKNOWN;
		}
		//更新显示状态
		SetEquipInfo ();
	}

	/// <summary>
	/// 前往充值
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	void GoRecharge()
	{
		// Going to recharge here only shows a localized notice message.
		MessageNotify.instance.showMessageNotify (LanguageManager.getValue (180111006));
	}
}
