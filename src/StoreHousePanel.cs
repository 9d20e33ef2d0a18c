/*
 * Drives the bank panel, showing wallet and bank coin balances and sending save or draw requests
 * for a typed amount. The save and draw buttons are shown only if their switch flags are on when
 * Awake runs. OperateStoreHouse cleans the input and checks it, showing a notice if it fails,
 * before sending a request. Balances are redrawn, and the input cleared, on enable and on every
 * coin-change event.
 */
using UnityEngine;
using ValbeRo;
using QWData;
using System;
using UnityEngine.UI;

public class StoreHousePanel : QWMonoBehaviour
{
    private QWText _txtCurrentGold;
    private QWText _txtStoreGold;
    private InputField _inputCoin;

    private QWButton _btnSave;

    private QWButton _btnDraw;

    // ReSharper disable once InconsistentNaming
    private void Awake()
    {
        _txtCurrentGold = UITools.findChild<QWText>(_transform, "StoreGold/CurrentGold", false);
        _txtStoreGold = UITools.findChild<QWText>(_transform, "StoreGold/StoreGold", false);
        _inputCoin = UITools.findChild<InputField>(_transform, "InputField", false);

        _btnSave = UITools.findChild<QWButton>(_transform, "BtnSave", false);
        _btnDraw = UITools.findChild<QWButton>(_transform, "BtnDraw", false);

        // The flags are read only in Awake, so the buttons keep this visibility for as long as the
        // panel exists.
        _btnSave.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.BANK_SAVE, false));
        _btnDraw.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.BANK_DRAW, false));

        _btnSave.onClickFunc = OnBtnSaveClick;
        _btnDraw.onClickFunc = OnBtnDrawClick;

        // Finishing an edit only normalizes the text and sends no request.
        _inputCoin.onEndEdit.AddListener((o) => { OnInputSubmit(o); });
    }

    // ReSharper disable once UnusedMember.Local
    private void Start()
    {
        register(Event_Commen.recvCoinChange, OnCoinChanged);
    }

    private void OnEnable()
    {
        InitData();
    }

    private void InitData()
    {
        // Redrawing also empties the input, so a coin-change event erases any amount the user is
        // typing.
        _txtCurrentGold.text = GlobalTool.formateMoney(DataModule<DataUser>.instance.coin, GlobalTool.FormateMoneyType.TypeWestern);
        _txtStoreGold.text = GlobalTool.formateMoney(DataModule<DataUser>.instance.bankCoin, GlobalTool.FormateMoneyType.TypeWestern);

        _inputCoin.text = string.Empty;
    }

    private void OnBtnSaveClick()
    {
        OperateStoreHouse(DaldaDor.OPER_TYPE.TYPE_SAVE);
    }

    private void OnBtnDrawClick()
    {
        OperateStoreHouse(DaldaDor.OPER_TYPE.TYPE_DRAW);
    }

    private void OperateStoreHouse(DaldaDor.OPER_TYPE type)
    {
        string cur = _inputCoin.text.Trim();

        //去除鱼币负号
        cur = cur.TrimStart('-');
        // Leading minus signs are dropped first, then leading zeros, so "-007" becomes "7", while
        // "000" or "-" becomes empty and shows notice 130197.
        cur = cur.TrimStart('0');
        if (StringTools.IsNullOrEmpty(cur))
        {
            _inputCoin.text = string.Empty;
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130197));
            return;
        }
        
        uint value;
        // Parsing fails on non-digit text or on values above 4294967295, which shows notice
        // 150069.
        if (!uint.TryParse(cur, out value))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(150069));
            return;
        }

        // Writes the cleaned value back, so " 0120" is shown as "120".
        _inputCoin.text = value.ToString();

        if (value <= 0)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130197));
            return;
        }

        // One request may move at most 50,000,000 coins: "50000001" is refused with a notice that
        // contains this limit in short form.
        if (value > 50000000)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(17101702), GlobalTool.formateMoney(50000000, GlobalTool.FormateMoneyType.TypeChinessForShort)));
            return;
        }

        DaldaDor.ReqAccessBankCoinRequest req = new DaldaDor.ReqAccessBankCoinRequest();
        // The same request type is used for saving and drawing, and only the operation type passed
        // in differs.
        req.Request(value, type);
    }

    private void OnInputSubmit(object o)
    {
        // The text is read again from the field, and the event argument is not used.
        string str = _inputCoin.text.Trim();

        if (string.IsNullOrEmpty(str))
        {
            _inputCoin.text = str;
            return;
        }
        //去除鱼币负号
        str = str.TrimStart('-');
        ulong value;
        // Unlike the save path, leading zeros stay before parsing, so "-0050" becomes "50", while
        // "-" or "12a" fails to parse and the field is reset to "0".
        if (!ulong.TryParse(str, out value))
        {
            _inputCoin.text = "0";
            return;
        }
        if (value < 1)
        {
            value = 0;
        }
        // A value here can still be larger than the uint range, which the save or draw path
        // rejects later.
        _inputCoin.text = value.ToString();
    }

    private void OnCoinChanged(int nEvent, object param)
    {
        // Any coin-change event triggers a full redraw of both balances.
        InitData();
    }
}
