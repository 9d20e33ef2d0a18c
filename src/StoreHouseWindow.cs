/*
 * Runs the storehouse window, where the user moves coins between their balance and the bank. On
 * show, and on every coin-change event, both balances are redrawn from DataUser and the amount
 * field is cleared. The save and draw buttons share one path that cleans and checks the typed
 * amount. That path shows a notice for empty, too large or non-numeric input, and otherwise sends
 * a bank-coin request with the chosen operation type. The field is also normalised whenever
 * editing ends.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using DaldaDor;
using ValbeRo;

using QWData;
using ValbeRo;

public class StoreHouseWindow : WindowBase
{
    private QWText _txtCurrentGold;
    private QWText _txtStoreGold;
    private InputField _inputCoin;
    private QWButton _btnSave;
    private QWButton _btnDraw;

    protected override void onAwake()
    {
        _txtCurrentGold = UITools.findChild<QWText>(_window, "StoreHouse/StoreGold/CurrentGold");
        _txtStoreGold = UITools.findChild<QWText>(_window, "StoreHouse/StoreGold/StoreGold");
        _inputCoin = UITools.findChild<InputField>(_window, "StoreHouse/InputField");
        _btnSave = UITools.findChild<QWButton>(_window, "StoreHouse/BtnSave");
        _btnSave.onClickFunc = OnBtnSaveClick;
        _btnDraw = UITools.findChild<QWButton>(_window, "StoreHouse/BtnDraw");
        _btnDraw.onClickFunc = OnBtnDrawClick;

        // Normalises the text each time editing ends, so the buttons read the cleaned value.
        _inputCoin.onEndEdit.AddListener(r => OnInputSubmit(r));
    }

    protected override void onStart()
    {
        // From here on, every coin-change event redraws both balances and empties the amount
        // field.
        register(Event_Commen.recvCoinChange, OnCoinChanged);
    }

    protected override void onShow()
    {
        base.onShow();
        InitData();
    }

    #region function


    void InitData()
    {
        _txtCurrentGold.text = GlobalTool.formateMoney(DataUser.instance.coin, GlobalTool.FormateMoneyType.TypeWestern);
        _txtStoreGold.text = GlobalTool.formateMoney(DataUser.instance.bankCoin, GlobalTool.FormateMoneyType.TypeWestern);
        _inputCoin.text = string.Empty;
    }

    void OnBtnSaveClick()
    {
        OperateStoreHouse(DaldaDor.OPER_TYPE.TYPE_SAVE);
    }

    void OnBtnDrawClick()
    {
        OperateStoreHouse(DaldaDor.OPER_TYPE.TYPE_DRAW);
    }

    void OperateStoreHouse(DaldaDor.OPER_TYPE type )
    {
        // Leading minus signs and zeros are stripped, so "-0050" becomes "50". Text such as "000"
        // becomes empty and is reported like an empty field.
        string qq = _inputCoin.text.Trim();
        qq = qq.TrimStart(new Char[] { '-' });
        qq = qq.TrimStart(new Char[] { '0' });
        if (StringTools.IsNullOrEmpty(qq))
        {
            _inputCoin.text = string.Empty;
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130197));
            return;
        }
        // The limit 50000000 has 8 digits, so input of 9 or more digits is rejected before
        // parsing. This also keeps the text well inside uint's range.
        if (qq.Length > 50000000.ToString().Length)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(17101702), GlobalTool.formateMoney(50000000, GlobalTool.FormateMoneyType.TypeChinessForShort)));
            return;
        }

        uint req = 0;
        if (uint.TryParse(qq, out req))
        {
            _inputCoin.text = req.ToString();
            if(req == 0)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(130197));
                return;
            }else if(req > 50000000)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
                MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(17101702), GlobalTool.formateMoney(50000000, GlobalTool.FormateMoneyType.TypeChinessForShort)));
                return;
            }


            ReqAccessBankCoinRequest request = new ReqAccessBankCoinRequest();
            request.Request(req, type);
        }
        else
        {
            // Text with non-digit characters, such as "12a", fails to parse and gets its own
            // notice.
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(150069));
        }
    }

    /// <summary>
    /// Strips minus signs and rewrites the field as a plain number: "-12" becomes "12", and text
    /// that ulong can't parse becomes "0".
    /// </summary>
    void OnInputSubmit( object o )
    {
        string str = _inputCoin.text.Trim();
        if (string.IsNullOrEmpty(str))
        {
            _inputCoin.text = str;
            return;
        }
        //先去负
        str = str.TrimStart(new Char[] { '-' });

        ulong tempValue = 0;

        if (ulong.TryParse(str, out tempValue))
        {
            if (tempValue < 1)
            {
              tempValue = 0;
            }
            _inputCoin.text = tempValue.ToString();
        }
        else
        {
            _inputCoin.text = "0";
        }
    }

    #endregion

    #region req

    #endregion

    #region rev

    void OnCoinChanged(int nEvent, object param)
    {
        InitData();
    }

    #endregion
}
