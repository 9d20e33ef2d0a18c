/*
 * Entry for the timed gift, which is always shown. Init registers for the gift status event and
 * requests the status, and each reply refreshes the caption and the pulse.
 */
using ValbeRo;
using QWData;
using UnityEngine;

public class FreeCoinItemTimeGift : FreeCoinItemBase
{
    protected override bool ShowModule()
    {
        return true;
    }

    protected override void Init()
    {
        register(Event_UI.recvSharpTimeGiftStatus, RefreshUi);
        ManagerBase<SharpTimeGiftManager, ISharpTimeGiftManager>.instance.SendSharpTimeGiftStatusReq();
    }

    protected override void OnClick()
    {
        WindowManager.CreateWindow<SharpTimeGiftPanel>();
    }

    private void RefreshUi(int id, object param)
    {
        ShowData();
    }

    public override void ShowData()
    {
        int canReceiveItemNum = 0;

        // With no current gift key, ShowData returns before touching the caption, so the text set
        // in Start stays in place.
        if (DataModule<DataSharpTimeGift>.instance.CurGiftKey <= 0)
        {
            return;
        }
        canReceiveItemNum = DataModule<DataSharpTimeGift>.instance.GetCanReceiveReward();

        if (canReceiveItemNum > 0)
        {
            SetText(string.Format(LanguageManager.getValue(150308), canReceiveItemNum));
        }
        else
        {
            SetText(LanguageManager.getValue(171026016));
        }

        // The pulse follows the gift data's own flag rather than the claimable count, so it can
        // run even when the count is zero.
        ShowScale(DataModule<DataSharpTimeGift>.instance.ShowFreeCoinItemScale());
    }
}
