/*
 * Collects a delivery address, recipient name and phone number for one backpack item and sends a
 * use-item request to the game server. onShow takes the item from the window data, so it must run
 * before confirm is clicked. Confirm validates the inputs and sends the request. When the response
 * event registered in onStart arrives, the window asks for a fresh backpack list, shows a toast
 * and closes.
 */
using System;
using System.Runtime.CompilerServices;
using ValbeRo;
using QWData;
using DaldaDor;
using UnityEngine.UI;

public class BackpackAddressSubWindow : WindowBase
{
    private InputField _inputAddress;
    private InputField _inputName;
    private InputField _inputPhone;
    private QWButton _btnCancle;
    private QWButton _btnConfirm;

    private BackpackInfo _backpackInfo;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        _inputAddress = UITools.findChild<InputField>(_window, "WinBack/Address");
        _inputName = UITools.findChild<InputField>(_window, "WinBack/Name");
        _inputPhone = UITools.findChild<InputField>(_window, "WinBack/Phone");
        _btnCancle = UITools.findChild<QWButton>(_window, "WinBack/BtnCancle");
        _btnConfirm = UITools.findChild<QWButton>(_window, "WinBack/BtnConfirm");
        _btnCancle.onClickFunc = clickClose;
        _btnConfirm.onClickFunc = OnBtnConfirmClick;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onStart()
    {
        register(Event_UI.recvUseObjectItemRespone, UseObjectItemRespone);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onShow()
    {
        // The cast throws if the window data is not a BackpackInfo, and a window shown with null
        // data leaves this field null, so confirm would then fail on _backpackInfo.itemId.
        _backpackInfo = (BackpackInfo)_data;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnBtnConfirmClick()
    {
        // Checks run in the order address, name, phone, and only the first failure is reported;
        // for example, a blank address with a valid phone shows only message 130103. Trimming
        // makes whitespace-only input count as empty.
        var address = _inputAddress.text.Trim();
        if (!StringTools.IsNullOrEmpty(address))
        {
            var name = _inputName.text.Trim();
            if (!StringTools.IsNullOrEmpty(name))
            {
                var phone = _inputPhone.text.Trim();
                if (GlobalTool.IsPhoneNum(phone))
                {
                    var protos = new ReqUseObjectItemRequest();
                    // Nothing local changes here: the window stays open until the response handler
                    // below runs.
                    protos.Request(_backpackInfo.itemId, _backpackInfo.itemTypeId, address, name, phone);
                }
                else
                {
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130011));
                }
            }
            else
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130104));
            }
        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130103));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UseObjectItemRespone(int id, object param)
    {
        // Reloads the backpack so the list reflects the used item, then toasts and closes this
        // window.
        MonoManagerBase<BackpackManager, IBackpackManager>.instance.ReqBackpackList();
        ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(130253));
        clickClose();
    }
}
