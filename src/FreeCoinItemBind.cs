/*
 * Entry for binding a mobile number. It is shown when binding is possible and the user may switch
 * accounts, or when an account is already bound. A click opens AccountPanel only while no account
 * is bound.
 */
using ValbeRo;
using QWData;
using UnityEngine.UI;
using UnityEngine;

public class FreeCoinItemBind : FreeCoinItemBase
{
    protected override bool ShowModule()
    {
        return (ManagerBase<AccountManger, IAccountManger>.instance.CanBindMobile() &&
                ManagerBase<LoginManager, ILoginManager>.instance.canChangUser()) ||
               ManagerBase<AccountManger, IAccountManger>.instance.AlreadyBind();
    }

    protected override void OnClick()
    {
        if (!ManagerBase<AccountManger, IAccountManger>.instance.AlreadyBind())
        {
            WindowManager.CreateWindow<AccountPanel>();
        }
    }


    public override void ShowData()
    {
        // An empty mobile number shows the bind reward with a pulse and returns before the button
        // check below.
        if (string.IsNullOrEmpty(DataModule<DataUser>.instance.mobile))
        {
            SetText(string.Format(LanguageManager.getValue(171026014), ManagerBase<AccountManger, IAccountManger>.instance.BindAward));
            ShowScale(true);
            return;
        }
        else
        {
            SetText(LanguageManager.getValue(171026015));
            ShowScale(false);
        }

        // Once the account is bound, the button is switched off so that the entry is only
        // informational.
        if (ManagerBase<AccountManger, IAccountManger>.instance.AlreadyBind())
        {
            Button btnIcon = gameObject.GetComponentInChildren<Button>();
            if (!SystemObjectEx.IsNullOrDestroyed(btnIcon))
                btnIcon.enabled = false;
        }
    }
}
