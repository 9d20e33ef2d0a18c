/*
 * Drives a goods-exchange confirmation form: Awake finds the inputs and buttons by child path, and
 * assigning GoodsModel shows either the verification-code controls (itemType 5) or the consignee,
 * zip code and address fields (any other type). The verification button asks MysteryShopManager
 * for a code. Its reply event sets a countdown flag in DataMysteryShop, which Update polls.
 * Confirm validates the input and hands an ExchangeGoods request to MysteryShopManager.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using System;
using QWData;

public class GoodsExchangeConfirm : QWMonoBehaviour
{
    private InputField _inputConsignee;
    private InputField _inputZipCode;
    private InputField _inputPhone;
    private InputField _inputVerification;
    private InputField _inputAddress;

    private QWText _txtVerification;
    private QWButton _btnVerification;
    private QWButton _btnCancel;
    private QWButton _btnConfirm;

    private QWData.GoodsModel _goodsModel;


    /// <summary>
    /// Setting this runs SwitchView at once, so it must be assigned after Awake has resolved the
    /// field references.
    /// </summary>
    public QWData.GoodsModel GoodsModel
    {
        set
        {
            _goodsModel = value;
            SwitchView();
        }
    }

    public GoodsExchangeWin ParentWin
    {
        get;
        set;
    }

    /// <summary>
    /// A missing child makes Find return null, and the chained GetComponent call then throws.
    /// </summary>
    void Awake()
    {
        _inputConsignee = _transform.Find("Consignee").GetComponent<InputField>();
        _inputZipCode = _transform.Find("ZipCode").GetComponent<InputField>();
        _inputPhone = _transform.Find("Phone").GetComponent<InputField>();
        _inputVerification = _transform.Find("Verification").GetComponent<InputField>();
        _inputAddress = _transform.Find("Address").GetComponent<InputField>();

        _btnVerification = _transform.Find("BtnVerification").GetComponent<QWButton>();
        _btnVerification.onClickFunc = OnBtnVerificationClick;
        _txtVerification = _transform.Find("BtnVerification/QWText").GetComponent<QWText>();

        _btnCancel = _transform.Find("BtnCancel").GetComponent<QWButton>();
        _btnCancel.onClickFunc = OnBtnCancleClick;

        _btnConfirm = _transform.Find("BtnConfirm").GetComponent<QWButton>();
        _btnConfirm.onClickFunc = OnBtnConfirmClick;        
    }

    void Start()
    {
        register(Event_UI.recvExchangeVerifyCodeNotify, ExchangeVerifyCodeNotify);
    }

	void Update ()
    {
        // The label is refreshed only while the shared flag is set. SetBtnVerificationText clears
        // the flag when time runs out.
        if(QWData.DataModule<DataMysteryShop>.instance.IsCountDown)
        {
            SetBtnVerificationText();
        }
	}

    private void SwitchView()
    {
        if(_goodsModel.itemType == 5)
        {
            _inputConsignee.gameObject.SetActive(false);
            _inputZipCode.gameObject.SetActive(false);
            _inputAddress.gameObject.SetActive(false);
            _btnVerification.gameObject.SetActive(true);
            _inputVerification.gameObject.SetActive(true);
        }
        else
        {
            _inputConsignee.gameObject.SetActive(true);
            _inputZipCode.gameObject.SetActive(true);
            _inputAddress.gameObject.SetActive(true);
            _btnVerification.gameObject.SetActive(false);
            _inputVerification.gameObject.SetActive(false);
        }     
    }

    private void SetBtnVerificationText()
    {
        // Remaining time is 180 seconds minus the seconds since ReqVerifyCodeTime, truncated. For
        // example, 45.7 s elapsed gives (int)134.3 = 134, so the label reads "134s" and the button
        // is disabled.
        double DeltaTime = (DateTime.Now - DataModule<DataMysteryShop>.instance.ReqVerifyCodeTime).TotalSeconds;
        int all = (int)(180 - DeltaTime);
        // At zero or below, the button is re-enabled and the flag is cleared, which stops Update
        // from calling this until the next code reply.
        if(all <= 0)
        {
            _txtVerification.text = LanguageManager.getValue(171020180);
            _btnVerification.interactable = true;
            DataModule<DataMysteryShop>.instance.SetCountDown(false);
        }
        else
        {
            _btnVerification.interactable = false;
            _txtVerification.text = string.Format("{0}s", all);
        }
    }

    private void ExchangeVerifyCodeNotify(int id ,object param)
    {
        MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130012), null);
        DataModule<DataMysteryShop>.instance.SetCountDown(true);
    }

    private void OnBtnVerificationClick()
    {
        // An empty number and a badly formatted one show the same message. No request is sent
        // unless GlobalTool.IsPhoneNum accepts the text.
        if (string.IsNullOrEmpty(_inputPhone.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130011), null);
            return;
        }
        if (!GlobalTool.IsPhoneNum(_inputPhone.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130011), null);
            return;
        }
        MysteryShopManager.instance.ReqVerifyCode(_inputPhone.text);
    }

    private void OnBtnCancleClick()
    {
        ParentWin.CloseGoodsExchangeConfirmView();
    }

    private void OnBtnConfirmClick()
    {
        if (!CheckInput())
        {
            return;
        }
        // All five fields are copied trimmed, whatever the item type, including fields SwitchView
        // has hidden. The quantity is always 1.
        QWData.ExchangeGoods exGood = new QWData.ExchangeGoods();
        exGood.mobile = _inputPhone.text.Trim();
        exGood.consignee = _inputConsignee.text.Trim();
        exGood.postalCode = _inputZipCode.text.Trim();
        exGood.address = _inputAddress.text.Trim();
        exGood.num = 1;
        exGood.verifyCode = _inputVerification.text.Trim();
        exGood.itemId = _goodsModel.itemId;

        // The wait window appears only when ExchangeGoods returns true.
        if(MysteryShopManager.instance.ExchangeGoods(exGood, _goodsModel))
        {
            WaitWindow.instance.show(0.0f, false);
        }
    }

    /// <summary>
    /// Only the text is cleared. The countdown flag and the current GoodsModel stay as they are.
    /// </summary>
    public void ClearView()
    {
        _inputConsignee.text = string.Empty;
        _inputZipCode.text = string.Empty;
        _inputPhone.text = string.Empty;
        _inputAddress.text = string.Empty;
        _inputVerification.text = string.Empty;
    }


    private bool CheckInput()
    {
        // These fields are required only for itemType 6, although SwitchView shows them for every
        // type except 5.
        if(_goodsModel.itemType == 6)//实物 需要填写收货人信息
        {
            if(StringTools.IsNullOrEmpty(_inputConsignee.text))
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130104), null);
                return false;
            }
            if(StringTools.IsNullOrEmpty(_inputZipCode.text))
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150610), null);
                return false;
            }
            if(StringTools.IsNullOrEmpty(_inputAddress.text))
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130103), null);
                return false;
            }
        }
        // The phone is required for every item type, but unlike OnBtnVerificationClick its format
        // is not checked here.
        if(StringTools.IsNullOrEmpty(_inputPhone.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130011), null);
            return false;
        }
        return true;
    }
}
