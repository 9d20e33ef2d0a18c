/*
 * Redeems a phone top-up item using a phone number and an SMS verification code. The code button
 * asks MysteryShopManager to send a code. When the server notifies that a code was sent, a
 * countdown flag is set in DataMysteryShop, which is shared beyond this window. While that flag is
 * set, onUpdate rewrites the button every frame with the seconds left in a 180-second wait.
 * Confirm sends ReqUseTelFareItemRequest, and the response refreshes the backpack, toasts and
 * closes the window.
 */
using System;
using System.Runtime.CompilerServices;
using ValbeRo;
using QWData;
using DaldaDor;
using UnityEngine.UI;

public class BackpackPhoneSubWindow : WindowBase
{
    private InputField _inputPhone;
    private InputField _inputVerification;
    private QWButton _btnVerification;
    private QWButton _btnCancle;
    private QWButton _btnConfirm;

    private BackpackInfo _backpackInfo;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        _inputPhone = UITools.findChild<InputField>(_window, "WinBack/Phone");
        _inputVerification = UITools.findChild<InputField>(_window, "WinBack/Verification");
        _btnVerification = UITools.findChild<QWButton>(_window, "WinBack/BtnVerification");
        _btnCancle = UITools.findChild<QWButton>(_window, "WinBack/BtnCancle");
        _btnConfirm = UITools.findChild<QWButton>(_window, "WinBack/BtnConfirm");
        _btnVerification.onClickFunc = OnBtnVerificationClick;
        _btnCancle.onClickFunc = clickClose;
        _btnConfirm.onClickFunc = OnBtnConfirmClick;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onStart()
    {
        register(Event_UI.recvExchangeVerifyCodeNotify, ExchangeVerifyCodeNotify);
        register(Event_UI.recvUseTelFareItemRespone, UseTelFareItemRespone);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onShow()
    {
        _backpackInfo = (BackpackInfo)_data;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onUpdate()
    {
        base.onUpdate();
        // Runs every frame, but only does work while the shared countdown flag is on.
        if (DataModule<DataMysteryShop>.instance.IsCountDown)
        {
            SetBtnVerificationText();
        }
    }

    /// <summary>
    /// 设置验证码倒数文本
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetBtnVerificationText()
    {
        // The cast truncates: 50.7 seconds elapsed gives 129.3 and shows "129s". At 179.5 seconds
        // it gives 0, so the button re-enables with under one second left. The else branch clears
        // the flag, which stops further per-frame updates.
        var time = (DateTime.Now - DataModule<DataMysteryShop>.instance.ReqVerifyCodeTime).TotalSeconds;
        int num = (int)(180 - time);
        if (num > 0)
        {
            _btnVerification.SetEnable(false);
            _btnVerification.Text.text = string.Format("{0}s", num);
        }
        else
        {
            _btnVerification.SetEnable(true);
            _btnVerification.Text.text = LanguageManager.getValue(122068);
            DataModule<DataMysteryShop>.instance.SetCountDown(false);
        }
    }

    /// <summary>
    /// 点击获取验证码
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnBtnVerificationClick()
    {
        var num = _inputPhone.text.Trim();
        // The countdown is not started here; it begins only when the server's code-sent
        // notification arrives.
        if (GlobalTool.IsPhoneNum(num))
        {
            MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ReqVerifyCode(num);
        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130011));
        }
    }

    /// <summary>
    /// 点击兑换按钮
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnBtnConfirmClick()
    {
        var phone = _inputPhone.text.Trim();
        if (GlobalTool.IsPhoneNum(phone))
        {
            var verification = _inputVerification.text.Trim();
            uint verifyCode;
            // If parsing fails, verifyCode is left at 0. So empty, non-numeric, negative or
            // out-of-range input, and a literal "0", all end in message 130102.
            uint.TryParse(verification, out verifyCode);
            if (verifyCode != 0)
            {
                var protos = new ReqUseTelFareItemRequest();
                // The window stays open until the server response arrives.
                protos.Request(_backpackInfo.itemId, _backpackInfo.itemTypeId, phone, verifyCode);
            }
            else
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130102));
            }
        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130011));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExchangeVerifyCodeNotify(int id, object param)
    {
        MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130012));
        // Turns on the flag that onUpdate polls to drive the button countdown.
        DataModule<DataMysteryShop>.instance.SetCountDown(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UseTelFareItemRespone(int id, object param)
    {
        // As in the address window, reloads the backpack list before toasting and closing.
        MonoManagerBase<BackpackManager, IBackpackManager>.instance.ReqBackpackList();
        ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(130252));
        clickClose();
    }
}
