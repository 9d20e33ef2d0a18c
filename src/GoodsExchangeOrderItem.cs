/*
 * Renders one exchange order as a table row and wires its five action buttons to dialogs and shop,
 * payment and client-manager calls. The table passes an ExchangeOrderInfo to init and then calls
 * show, which hides every button and lets SetOrderStatus turn back on only those that fit the
 * parsed status. Actions that need confirmation go through MessageNotify, whose OK callback then
 * sends the request using the stored order's id. clear drops the stored order so a reused row
 * keeps no old data.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class GoodsExchangeOrderItem : UITableItemBase
{
    private QWText _txtname;
    private QWText _txtStatus;
    private QWText _txtID;
    private GameObject _btnAccelerate;
    private GameObject _btnReOrder;
    private GameObject _btnExchangeGold;
    private GameObject _btnPay;
    private GameObject _btnCancelPay;
    private ExchangeOrderInfo _exchangeOrderInfo;
    /// <summary>
    /// Caches the three labels and the five button objects by child name and binds each button's
    /// click handler; a missing "Name", "Status" or "ID" child throws here, because Find returns
    /// null before GetComponent is called.
    /// </summary>
    protected override void onAwake()
    {
        _txtname = _transform.Find("Name").GetComponent<QWText>();
        _txtStatus = _transform.Find("Status").GetComponent<QWText>();
        _txtID = _transform.Find("ID").GetComponent<QWText>();
        QWButton.initButton(transform, "BtnReOrder", OnBtnReOrderClicked);
        QWButton.initButton(transform, "BtnAccelerate", OnBtnAccelerateOrderClicked);
        QWButton.initButton(transform, "BtnExchangeGold", OnBtnExchangeClicked);
        QWButton.initButton(transform, "BtnPay", OnBtnPayClicked);
        QWButton.initButton(transform, "BtnCancelPay", OnBtnCancelPayClicked);
        _btnAccelerate = transform.FindChild("BtnAccelerate").gameObject;
        _btnReOrder = transform.FindChild("BtnReOrder").gameObject;
        _btnExchangeGold = transform.FindChild("BtnExchangeGold").gameObject;
        _btnPay = transform.FindChild("BtnPay").gameObject;
        _btnCancelPay = transform.FindChild("BtnCancelPay").gameObject;

    }
    public override void clear()
    {
        _exchangeOrderInfo = null;
    }
	/// <summary>
	/// Only stores the order, and nothing is drawn until show, so init must come before show; the
	/// cast throws if the table passes a different type.
	/// </summary>
	public override void init(object data)
	{
        _exchangeOrderInfo = (ExchangeOrderInfo)data;
	}

	public override void show()
	{
        // Rows are reused, so all buttons are hidden first; otherwise a button enabled for an
        // earlier order's status would stay visible.
        _btnAccelerate.SetActive(false);
        _btnReOrder.SetActive(false);
        _btnExchangeGold.SetActive(false);
        _btnPay.SetActive(false);
        _btnCancelPay.SetActive(false);
        _txtname.text = _exchangeOrderInfo.orderName;
_txtID.text = _exchangeOrderInfo.orderId.ToString();
        // orderStatus is a string, and int.Parse throws on non-numeric text; a number that matches
        // no case leaves the previous status text in place and all buttons hidden.
        SetOrderStatus(int.Parse(_exchangeOrderInfo.orderStatus));
	}

    private void SetOrderStatus(int status)
    {
        OrderStatus state = (OrderStatus)(status);
        switch (state)
        {
            case OrderStatus.PaySucc:
            case OrderStatus.InAcceptance:
                _txtStatus.text = LanguageManager.getValue(130385);
                break;
            case OrderStatus.CancelPay:
                _txtStatus.text = LanguageManager.getValue(180110006);
                break;
            case OrderStatus.UnPay:
                _txtStatus.text = LanguageManager.getValue(180110005);
                _btnPay.SetActive(true);
                _btnCancelPay.SetActive(true);
                break;
            case OrderStatus.InDelivery:
                _txtStatus.text = LanguageManager.getValue(130386);
                break;
            case OrderStatus.InSpeedUp:
                _txtStatus.text = LanguageManager.getValue(171002);
                break;
            // Out-of-stock orders always get the re-order button; the exchange button also needs a
            // nonzero VIP level and a nonzero ticket, so VIP 0 with ticket 5 shows only re-order.
            case OrderStatus.OutOfStock:
                _txtStatus.text = LanguageManager.getValue(171000);
                _btnReOrder.SetActive(true);
                if (DataModule<DataUser>.instance.vipLevel != 0)
                {
                    if (_exchangeOrderInfo.ticket != 0)
                    {
                        _btnExchangeGold.SetActive(true);
                    }
                }
                break;
            case OrderStatus.InRobGoods:
                _txtStatus.text = LanguageManager.getValue(171001);
                _btnAccelerate.SetActive(true);
                break;
            case OrderStatus.Finish:
                _txtStatus.text = LanguageManager.getValue(130387);
                break;
        }
    }

    /// <summary>
    /// The OK button runs AccelerateOrder; Cancel is given no callback.
    /// </summary>
    private void OnBtnAccelerateOrderClicked()
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageKeyDefine.Cancel, null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150242), AccelerateOrder);
        MessageNotify.instance.showNotify(LanguageManager.getValue(171003), LanguageManager.getValue(171030004));
    }

    private void AccelerateOrder()
    {
        // The id is set before GoCharge so it is already on the shop data module when the charge
        // flow starts.
        DataModule<DataMysteryShop>.instance.AccelerateOrderId = _exchangeOrderInfo.orderId.ToString();
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }

    private void OnBtnReOrderClicked()
    {
        // The id is sent together with the current status, and the button is hidden at once so the
        // row cannot send the request again until show runs.
        MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ReqChangeOrderStatus(_exchangeOrderInfo.orderId.ToString(), int.Parse(_exchangeOrderInfo.orderStatus));
        _btnReOrder.gameObject.SetActive(false);
    }


    private void OnBtnExchangeClicked()
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageKeyDefine.Cancel, null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageKeyDefine.Confirm, ExchangeGold);
        // The two format arguments are the ticket count and that count times 100, so ticket 3
        // gives 3 and 300.
        MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(171004), _exchangeOrderInfo.ticket, _exchangeOrderInfo.ticket * 100), LanguageManager.getValue(171030004));
    }

    private void ExchangeGold()
    {
        // Runs only from the exchange dialog's OK button.
        MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ReqRefundOrder(_exchangeOrderInfo.orderId.ToString());
    }

    private void OnBtnPayClicked()
    {
        // Without a stored order there is no recharge id or order id to pay with.
        if (_exchangeOrderInfo == null)
        {
            return;
        }
        var client = MonoManagerBase<ClientManager, IClientManager>.instance.client; 
        // The pay source is the client's second SDK setting on iOS and its first one everywhere
        // else.
        int pay = GlobalTool.IsiOS() ? client.secondSdkPayFrom : client.firstSdkPayFrom;
        // The recharge item is built from the order's rechargeId, the chosen pay source and the
        // order id cast to int.
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.pay(new RechargeItem(_exchangeOrderInfo.rechargeId, RechargeType.NovicePackage, pay, (int)_exchangeOrderInfo.orderId));
    }

    private void OnBtnCancelPayClicked()
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(122058), null);
       MessageNotify.instance.setButton(MessageNotify.ButtonType.OK,LanguageManager.getValue(150212),GoCancleOrder);
        // The dialog text is filled with the ticket count, the title is empty, and the two flags
        // are passed as given.
        MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(180110010),_exchangeOrderInfo.ticket), string.Empty, false, true);
    }

    private void GoCancleOrder()
    {
        // GoodsExchangeOrderPanel handles recvReqCancelPayNotify by showing a message and
        // requesting the list again.
        MonoManagerBase<MysteryShopManager,IMysteryShopManager>.instance.ReqCancelPay(_exchangeOrderInfo.orderId.ToString());
    }

}
