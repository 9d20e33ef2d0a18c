/*
 * Lets the user view and edit contact details for auction delivery: phone, name, a code field and
 * address. On Start it shows the wait overlay and requests the stored details. The
 * recvAuctionUserInfo reply hides the overlay and copies DataAuction.instance.addrInfo into the
 * four fields. Submitting validates the fields in a fixed order and, only if all pass, shows the
 * overlay again and sends them through reqSubInfo.
 */
using ValbeRo;
using QWData;
using UnityEngine;
using UnityEngine.UI;


public class AuctionWindowInfo : AuctionWindowBase
{
    InputField phone, code, username, addr;
    QWButton btnSubmit;

    protected override void onAwake()
    {
        base.onAwake();
        phone = UITools.findChild<InputField>(_transform, "Phone");
        addr = UITools.findChild<InputField>(_transform, "Address");
        username = UITools.findChild<InputField>(_transform, "Name");
        btnSubmit = UITools.findChild<QWButton>(_transform, "BtnConfirm");
        btnSubmit.onClickFunc = onBtnSubmitClick;
        code = UITools.findChild<InputField>(_transform, "code");
        // Registering here, in onAwake, means the handler is in place before Start sends the
        // request whose reply it handles.
        register(Event_UI.recvAuctionUserInfo, onRecvAuctionUserInfo);
    }
    void Start()
    {
        WaitWindow.instance.show();
        DataAuction.instance.reqUserInfo();
    }

    private void onBtnSubmitClick()
    {
        if (inputCheck())
        {
            WaitWindow.instance.show();
            DataAuction.instance.reqSubInfo(phone.text, username.text, code.text, addr.text);
        }
    }

    /// <summary>
    /// The checks stop at the first failure and show one localized message for it: phone format
    /// first, then a non-empty name, code and address. True is returned only when all four pass.
    /// </summary>
    bool inputCheck()
    {
        if (GlobalTool.IsPhoneNum(phone.text))
        {
            if (!StringTools.IsNullOrEmpty(username.text))
            {
                if (!StringTools.IsNullOrEmpty(code.text))
                {
                    if (!StringTools.IsNullOrEmpty(addr.text))
                    {
                        return true;
                    }
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171128020));
                    return false;
                }
                else
                {
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171128019));
                    return false;
                }

            }
            else
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171128018));
                return false;
            }

        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171128017));
            return false;
        }
    }

    void onRecvAuctionUserInfo(int id, object param)
    {
        // A reply that arrives while this window is inactive is ignored, and the wait overlay is
        // not hidden.
        if (!gameObject.activeInHierarchy)
            return;
        WaitWindow.instance.hide();
        var d = DataAuction.instance.addrInfo;
        phone.text = d.phone;
        username.text = d.name;
        code.text = d.code;
        addr.text = d.addr;
    }
}
