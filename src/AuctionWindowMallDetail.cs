/*
 * Drives a detail panel for one auction item: onAwake finds the child widgets, wires the buttons
 * and input field, and registers for three auction events. Then show fills in the item's fixed
 * text, resets the pending count and asks the data module for the item's history. myCount holds
 * the pending count; the add, subtract and take-all buttons and the input field all change it.
 * Confirm checks the account and the funds before sending an exchange request. History, update and
 * publish events only act while the panel is active, and the last two re-read data only when both
 * itemId and number match the item on show.
 */
using System.Collections.Generic;

public class AuctionWindowMallDetail : AuctionWindowBase
{
	private UnityEngine.UI.Image icon;
	private UnityEngine.UI.Text title;
	private UnityEngine.UI.Text number;
	private UnityEngine.UI.Text total;
	private UnityEngine.UI.Text hot;
	private UnityEngine.UI.Image costIcon;
	private UnityEngine.UI.Text price;
	private UnityEngine.UI.Text remainingTimes;
	private UnityEngine.UI.Text probability;
	private UnityEngine.UI.Text mine;
	private UnityEngine.UI.InputField exchange;
	private UnityEngine.UI.Slider slider;
	private UITable table;

	private QWButton btnAdd;
	private QWButton btnSub;
	private QWButton btnBaoWei;

	private QWButton btnConfirm;
	private QWButton btnClose;

	/// <summary>
	/// Item on show, set by show and replaced by the update and publish handlers; null until show
	/// has run, so the handlers that read it expect show to have been called first.
	/// </summary>
	private QWData.AuctionItem data;
	/// <summary>
	/// Pending count the player means to exchange; always reset to 0 when the item is shown,
	/// refreshed or exchanged.
	/// </summary>
	private int myCount;

	protected override void onAwake()
	{
		base.onAwake();

		icon = UITools.findChild<UnityEngine.UI.Image>(_transform, "Deepsea11/bg/Icon/Icon");
		title = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea11/bg/PrizeName");
		price = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea11/bg/Price");
		hot = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea11/bg/LuckyText");
		costIcon = UITools.findChild<UnityEngine.UI.Image>(_transform, "Deepsea11/bg/CostIcon");
		total = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea11/bg/Totaltext");
		number = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea11/bg/Stage");
		table = UITools.findChild<UITable>(_transform, "Deepsea11/bg/TableList/Viewport/Content");
		// The prefab must be set before any ShowTable call from onRecvAuctionHistory.
		table.SetItemPrefab("UIItem/AuctionWindowMallHistoryCell", "AuctionWindowMallHistoryCell");

		btnAdd = UITools.findChild<QWButton>(_transform, "Deepsea22/bg/BtnAdd");
		btnSub = UITools.findChild<QWButton>(_transform, "Deepsea22/bg/BtnSub");
		remainingTimes = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea22/bg/Stage");
		probability = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea22/bg/Probability");
		mine = UITools.findChild<UnityEngine.UI.Text>(_transform, "Deepsea22/bg/Intext");
		exchange = UITools.findChild<UnityEngine.UI.InputField>(_transform, "Deepsea22/bg/ExchangeNum");
		slider = UITools.findChild<UnityEngine.UI.Slider>(_transform, "Deepsea22/bg/Slider");

		btnConfirm = UITools.findChild<QWButton>(_transform, "Deepsea22/bg/ButtonDetermine");
		btnBaoWei = UITools.findChild<QWButton>(_transform, "Deepsea22/bg/ButtonPackettail");

		btnClose = UITools.findChild<QWButton>(_transform, "ButtonBack");

		btnAdd.onClickFunc = this.onBtnAddClick;
		btnSub.onClickFunc = this.onBtnSubClick;
		btnConfirm.onClickFunc = this.onBtnConfirmClick;
		btnBaoWei.onClickFunc = this.onBtnBaoWeiClick;
		btnClose.onClickFunc = this.onBtnCloseClick;

		// Assigning exchange.text elsewhere can re-enter this listener, which then copies the
		// parsed number into myCount.
		exchange.onValueChanged.AddListener(this.onInputFieldValueChanged);

		register(Event_UI.recvAuctionHistory, this.onRecvAuctionHistory);
		register(Event_UI.recvAuctionItemsUpdate, this.onRecvAuctionItemsUpdate);
		register(Event_UI.recvAuctionPublishNotify, this.onRecvAuctionPublishNotify);
	}

	public void show(QWData.AuctionItem data)
	{
		if (data == null)
		{
			return;
		}

		// Reset before updateMine so a fresh item starts with nothing pending.
		myCount = 0;
		this.data = data;

		gameObject.SetActive(true);

		number.text =  string.Format(ValbeRo.LanguageManager.getValue(171128005), data.number);
		total.text = string.Format(ValbeRo.LanguageManager.getValue(171128006), data.total);
		title.text = string.Format("{0}", data.title);
		hot.text = string.Format(ValbeRo.LanguageManager.getValue(171128010), data.number);

		ImageEx.SetCdnImage(icon, data.icon);

		QWData.CurrencyType type = this.data.currencyType;
		string iconPath = string.Empty;
		// Trumpet and any unlisted currency leave iconPath empty.
		switch (type)
		{
		case QWData.CurrencyType.Money:
			iconPath = "Icon_Diamonds";
			break;
		case QWData.CurrencyType.Trumpet:
			iconPath = string.Empty;
			break;
		case QWData.CurrencyType.Coin:
			iconPath = "Icon_Gold";
			break;
		case QWData.CurrencyType.Ticket:
			iconPath = "Icon_Lottery";
			break;
		default:
			break;
		}
		ImageEx.setPic(costIcon, @"Atlas/Common/Common2", iconPath);

		price.text =  string.Format("{0}", data.price);

		updateMine(myCount);

		// The reply arrives through the recvAuctionHistory event, which fills the table.
		QWData.DataModule<QWData.DataAuction>.instance.reqAuctionHistory(this.data.itemId);

		ValbeRo.ManagerBase<ValbeRo.TipsManager, ValbeRo.ITipsManager>.instance.CreatePressTipCustom(this.data.desc, _transform.FindChild("Deepsea11/bg/Touch"));
	}

	/// <summary>
	/// Redraws the progress part as if value more were bought: remaining = total - (current +
	/// value), mine shown as data.mine + value, slider = current / total. For example total 200,
	/// current 50, mine 3 and value 0 show 150 left, a slider at 0.25 and a probability from 3 *
	/// 100 / 200 = 1.5.
	/// </summary>
	void updateMine(int value = 0)
	{
		int max = data.total;
		int current = data.current;
		int mine = data.mine;

		// The raw value first passes through data.count, and the result is what is shown and
		// added.
		value = data.count(value);
		current += value;
		mine += value;
		exchange.text = string.Format("{0}", value);

		remainingTimes.text = string.Format(ValbeRo.LanguageManager.getValue(171128009), max - current);
		this.mine.text = string.Format("{0}", mine);
		slider.value = (float)current / (float)max;
		// Hides the fill graphic at zero so an empty bar shows no stub.
		slider.fillRect.gameObject.SetActive(slider.value != 0);
		probability.text = string.Format(ValbeRo.LanguageManager.getValue(171128007), GlobalTool.decimalFormatter(mine * 100f / max, 3) + "%");
	}

	/// <summary>
	/// Lighter redraw for a pending count: only the probability and the input text change, using
	/// data.mine + value against total; the remaining text and slider stay as updateMine left them.
	/// </summary>
	void onValueChange(int value)
	{
		int max = data.total;
		int count = value + this.data.mine;

		UnityEngine.Debug.Log(data.max + "  " + data.mine);

		probability.text = string.Format(ValbeRo.LanguageManager.getValue(171128007), GlobalTool.decimalFormatter(count * 100f / max, 3) + "%");
		exchange.text = string.Format("{0}", value);
	}

	void onBtnAddClick()
	{
		myCount++;

		// The cap is the smaller of the stock left and the player's own allowance. With total 100,
		// current 90, max 20 and mine 15 it is min(10, 5) = 5, so a sixth press is undone and a
		// toast shown.
		int count = UnityEngine.Mathf.Min(data.total - data.current, data.max - data.mine);

		if (myCount <= count && count > 0)
		{
			onValueChange(myCount);
		}
		else
		{
			myCount--;
			ValbeRo.ManagerBase<ValbeRo.TipsManager, ValbeRo.ITipsManager>.instance.CreateToast(ValbeRo.LanguageManager.getValue(171214000));
		}
	}

	void onBtnSubClick()
	{
		myCount--;
		// Clamped so the pending count never goes below 0.
		myCount = UnityEngine.Mathf.Max(myCount, 0);
		onValueChange(myCount);
	}

	void onBtnConfirmClick()
	{
		goExchange(myCount);
	}

	void onBtnBaoWeiClick()
	{
		// Same cap as onBtnAddClick; the whole of it is taken in one press.
		int count = UnityEngine.Mathf.Min(data.total - data.current, data.max - data.mine);

		if (count > 0)
		{
			myCount = count;
			onValueChange(count);
		}
		else
		{
			ValbeRo.ManagerBase<ValbeRo.TipsManager, ValbeRo.ITipsManager>.instance.CreateToast(ValbeRo.LanguageManager.getValue(171214000));
		}
	}

	void goExchange(int count)
	{
		if (onConfirmCheck(count))
		{
			WaitWindow.instance.show();
			QWData.DataModule<QWData.DataAuction>.instance.reqAuctionExchange(data.itemId, data.number, count);

			// Cleared as soon as the request is sent, without waiting for a reply.
			myCount = 0;
			updateMine(myCount);
		}
	}

	void onBtnCloseClick()
	{
		gameObject.SetActive(false);
	}

	void onRecvAuctionHistory(int id, object param)
	{
		if (false == gameObject.activeInHierarchy)
		{
			return;
		}

		// Reads the history the data module now holds for this item's itemId.
		List<QWData.AuctionItem> list = QWData.DataModule<QWData.DataAuction>.instance.getAuctionHistory(data.itemId);
		table.ShowTable(list.ToArray());
	}

	void onRecvAuctionItemsUpdate(int id, object param)
	{
		if (false == gameObject.activeInHierarchy)
		{
			return;
		}

		// Events whose param is not an AuctionItem are ignored.
		QWData.AuctionItem item = param as QWData.AuctionItem;

		if (item == null)
		{
			return;
		}

		if (data.itemId == item.itemId)
		{
			if (data.number == item.number)
			{
				// data is re-read from the data module; if it is no longer found, data and the
				// display are left as they were.
				QWData.AuctionItem latest = QWData.DataModule<QWData.DataAuction>.instance.getAuctionItem(data.itemId, data.number, data.type);

				if (latest != null)
				{
					data = latest;
					myCount = 0;
					updateMine(myCount);
				}
			}
		}
	}

	/// <summary>
	/// Same refresh as onRecvAuctionItemsUpdate; after it, the refreshed item is sent on as
	/// recvAuctionItemPublish.
	/// </summary>
	void onRecvAuctionPublishNotify(int id, object param)
	{
		if (false == gameObject.activeInHierarchy)
		{
			return;
		}

		QWData.AuctionItem item = param as QWData.AuctionItem;

		if (item == null)
		{
			return;
		}

		if (data.itemId == item.itemId)
		{
			if (data.number == item.number)
			{
				QWData.AuctionItem latest = QWData.DataModule<QWData.DataAuction>.instance.getAuctionItem(data.itemId, data.number, data.type);

				if (latest != null)
				{
					data = latest;
					myCount = 0;
					updateMine(myCount);

					ValbeRo.EventSystem.sendEvent(Event_UI.recvAuctionItemPublish, data);
				}
			}
		}
	}

	void onInputFieldValueChanged(string value)
	{
		int count = 0;

		// Text that does not parse, such as an empty field, leaves myCount unchanged.
		if (int.TryParse(value, out count))
		{
			myCount = count;
			onValueChange(count);
		}
	}

	/// <summary>
	/// Returns true only when an exchange may be sent; each failing case opens its own notice and
	/// returns false. Checks run in order: mobile binding, then a positive count, then funds.
	/// </summary>
	bool onConfirmCheck(int count)
	{
		// An account that can still bind a mobile is sent to AccountPanel instead of exchanging.
		if (ValbeRo.ManagerBase<ValbeRo.AccountManger, ValbeRo.IAccountManger>.instance.CanBindMobile())
		{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, ValbeRo.LanguageManager.getValue(LanguageKeyDefine.Cancel));
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, ValbeRo.LanguageManager.getValue(LanguageKeyDefine.Confirm), () =>
			{
				WindowManager.CreateWindow<AccountPanel>(false, true, true, null);
			});
			MessageNotify.instance.showNotify(ValbeRo.LanguageManager.getValue(171030039), string.Empty);

			return false;
		}

		if (count <= 0)
		{
			MessageNotify.instance.showMessageNotify(ValbeRo.LanguageManager.getValue(171128012), null);

			return false;
		}

		// When count exceeds what data.availableMoney allows, the shortfall is worked out: count
		// is capped by the player's allowance and the stock left, then availableMoney is
		// subtracted and the result floored at 0. For example count 8, availableMoney 3, max -
		// mine = 5 and total - current = 10 give min(8, 5, 10) - 3 = 2, so the notice asks for 2 *
		// price.
		if (count > data.availableMoney())
		{
			count = UnityEngine.Mathf.Min(count, data.max - data.mine);
			count = UnityEngine.Mathf.Min(count, data.total - data.current);
			count -= data.availableMoney();
			count = UnityEngine.Mathf.Max(count, 0);

			string text = string.Format(ValbeRo.LanguageManager.getValue(171130003), count * data.price, data.getCurrencyString());

			MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, ValbeRo.LanguageManager.getValue(LanguageKeyDefine.Cancel));
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, ValbeRo.LanguageManager.getValue(150242), () =>
			{
				ValbeRo.MonoManagerBase<ValbeRo.PaymentManger, ValbeRo.IPaymentManger>.instance.GoChargeGuide();
			});
			MessageNotify.instance.showNotify(text, string.Empty);

			return false;
		}

		return true;
	}
}
