/*
 * Lists sharp-time gifts and reacts to claim results. On show, it makes sure SharpTimeGiftManager
 * is initialised and requests the gift status. The status event then redraws the table from
 * DataSharpTimeGift. A claim-response event shows a notice that depends on its integer state.
 * Every branch of that handler re-requests the status, so the list refreshes after any result.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using UnityEngine;

public class SharpTimeGiftPanel : WindowBase
{
    private UITable _tableList;

    #region WindowBase
    protected override void onAwake()
    {
        base.onAwake();
        _tableList = UITools.findChild<UITable>(_window, "GiftList/Content");
        _tableList.SetItemPrefab("UIItem/SharpTimeGiftItem", "SharpTimeGiftItem");
        // Handlers are registered once in onAwake, so they stay bound across repeated show calls.
        register(Event_UI.recvSharpTimeGiftStatus, RefreshUi);
        register(Event_UI.recvSharpTimeGfitResponse, OnClickedGiftResponse);
    }

    protected override void onShow()
    {
        base.onShow();
        ShowData();
    }
    #endregion

    #region Private Method
    private void ShowData()
    {
        // Initialisation happens only once, while the status request is sent on every show.
        if (!SharpTimeGiftManager.instance.IsInit)
        {
            SharpTimeGiftManager.instance.InitData();
        }
        SharpTimeGiftManager.instance.SendSharpTimeGiftStatusReq();
    }
    
    private void RefreshUi(int id, object param)
    {
        // The list comes from DataSharpTimeGift, so it reflects whatever the last status reply
        // stored.
        _tableList.ShowTable(DataSharpTimeGift.instance.GetGifts(SharpTimeGiftCellData.Status.None), false);
    }
    
    private void OnClickedGiftResponse(int id, object param)
    {
        //获奖状态
        int state = (int)param;
        
        // State 0 gets a confirm button that plays the coin effect and also clears the FreeCoin
        // red dot. State -1 gets a plain notice. Any other value only refreshes the status.
        if (state == 0)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,LanguageManager.getValue(LanguageKeyDefine.OK),OnConfirmBtnClicked);
            
            MessageNotify.instance.showNotify(130389, 0, false, true);

            RedDotManager.instance.SendEvent(4, false, 0, RedDotGroup.FreeCoin);

            SharpTimeGiftManager.instance.SendSharpTimeGiftStatusReq();
        }
        else if (state == -1)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK),null);
            MessageNotify.instance.showNotify(130390, 0, false, true);
            
            SharpTimeGiftManager.instance.SendSharpTimeGiftStatusReq();
        }
        else
        {
            SharpTimeGiftManager.instance.SendSharpTimeGiftStatusReq();
        }
    }

    private void OnConfirmBtnClicked()
    {
        CoinEffectManager.instance.PlayCoin(4);
    }
    
    #endregion
}
