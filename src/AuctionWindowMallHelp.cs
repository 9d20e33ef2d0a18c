/*
 * Shows the auction help text in a scrolling text view. If the auction data module already holds
 * the help content, it is shown at start. Otherwise a wait indicator is shown and the content is
 * requested, and the text is filled in when the content-received event arrives. The close button
 * only deactivates the window's game object.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;

/// <summary>
///拍卖帮助窗口
/// </summary>
public class AuctionWindowMallHelp : AuctionWindowBase
{

    #region 变量

    //文本
    private QWTextView textView;

    //关闭按钮
    private QWButton btnClose;

    #endregion



    #region 初始化

    protected override void onAwake()
    {
        base.onAwake();

        textView = UITools.findChild<QWTextView>(_transform, "window/Scroll View", false);

        btnClose = UITools.findChild<QWButton>(_transform, "btnClose", false);
        btnClose.onClickFunc = onBtnCloseClick;

        // This is registered in onAwake so the reply to the request sent from onStart is already
        // being listened for.
        register(Event_UI.recvAuctionHelpContent, onRecvAuctionHelpContent);
    }
    #endregion

    #region start开始

    protected override void onStart()
    {
        base.onStart();

        if (StringTools.IsNullOrEmpty(DataModule<DataAuction>.instance.helpContent) == false)
        {
            textView.text = DataModule<DataAuction>.instance.helpContent;
        }
        else
        {
            WaitWindow.instance.show();
            DataModule<DataAuction>.instance.reqHelpContent();
        }
    }

    #endregion

    #region show显示

    ///收到帮助内容
    private void onRecvAuctionHelpContent(int id, object param)
    {
        textView.text = DataModule<DataAuction>.instance.helpContent;
    }

    #endregion

    #region show

    public void show(bool beShow = true)
    {
        _gameObject.SetActive(beShow);
    }

    ///关闭按钮触发
    private void onBtnCloseClick()
    {
        show(false);
    }

    #endregion
}
