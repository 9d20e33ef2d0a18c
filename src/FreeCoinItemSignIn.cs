/*
 * Entry for daily sign-in, shown when the CHECK_IN switch is 1. It clicks through to SignInWindow.
 */
using ValbeRo;
using QWData;
using UnityEngine;

public class FreeCoinItemSignIn : FreeCoinItemBase
{
    protected override bool ShowModule()
    {
        return DataModule<DataSwitch>.instance.getValue(SwitchDefine.CHECK_IN) == 1;
    }

    protected override void Init()
    {
        base.Init();

        // The listener is registered before the status request so that the reply refreshes the
        // entry through ShowData.
        register(Event_UI.recvSignInStatus, RefreshUi);
        
        MonoManagerBase<SignInManager, ISignInManager>.instance.SendSignInStatusReq();
    }

    protected override void OnClick()
    {
        WindowManager.CreateWindow<SignInWindow>();
    }

    private void RefreshUi(int id, object param)
    {
        ShowData();
    }

    public override void ShowData()
    {
        base.ShowData();

        int canReceiveItemNum = DataModule<DataSignIn>.instance.GetCanReceiveReward();

        // Zero or fewer claimable rewards shows the plain text without a pulse. A positive count
        // fills it into the caption and starts the pulse.
        if(canReceiveItemNum <= 0)
        {
            SetText(LanguageManager.getValue(150312));
            ShowScale(false);
        }
        else
        {
            SetText(string.Format(LanguageManager.getValue(150308), canReceiveItemNum));
            ShowScale(true);
        }
    }
}
