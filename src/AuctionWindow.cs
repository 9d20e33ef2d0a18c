/*
 * Runs the auction window's tab switching and its first-load check. onAwake finds four tab toggles
 * and the help panel, hides the panel and registers handlers for six UI events. onStart asks
 * DataAuction for the player's own published items and for their delivery info. Each of the two
 * replies sets a flag, and the one that arrives second runs checkIsAddrEmpty. Item-click and
 * publish events choose the history or newest tab from the item's mine value. OnDestroy asks
 * DataAuction to stop syncing.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ValbeRo;
using QWData;

public class AuctionWindow : WindowBase
{
    Toggle toggleMall = null;
    Toggle toggleHistory = null;
    Toggle toggleNewest = null;
    Toggle toggleInfo = null;
    AuctionWindowMallHelp helpWindow;

    /// <summary>
    /// Set by the two first-load replies; checkIsAddrEmpty acts only once both are true, so the
    /// replies may arrive in either order.
    /// </summary>
    bool itemsReady = false;
    bool addrReady = false;

    protected override void onAwake()
    {
        base.onAwake();

        toggleMall = UITools.findChild<Toggle>(_transform, "window/ToggleGroup/ToggIndianaShop");
        toggleHistory = UITools.findChild<Toggle>(_transform, "window/ToggleGroup/ToggRecord");
        toggleNewest = UITools.findChild<Toggle>(_transform, "window/ToggleGroup/ToggNewest");
        toggleInfo = UITools.findChild<Toggle>(_transform, "window/ToggleGroup/ToggInformation");

        helpWindow = UITools.findChild<AuctionWindowMallHelp>(_transform, "HelpWindow");

        helpWindow.gameObject.SetActive(false);

        register(Event_UI.recvAuctionBtnAppendClick, onRecvAuctionBtnAppendClick);
        register(Event_UI.recvAuctionItemsOnStart, onRecvAuctionItems);
        register(Event_UI.recvAuctionUserInfo, onRecvAuctionUserInfo);
        register(Event_UI.recvAuctionItemPublish, onRecvAuctionItemPublish);

        register(Event_UI.recvAuctionHelpClick, onRecvAuctionHelpClick);
        register(Event_UI.recvAuctionItemClick, onRecvAuctionItemClick);
    }

    /// <summary>
    /// Opens the mall tab, then re-sends the item as recvAuctionItemClick, the event this window
    /// registers onRecvAuctionItemClick for.
    /// </summary>
    private void onRecvAuctionBtnAppendClick(int id, object param)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        AuctionItem item = param as AuctionItem; 
        if (item == null)
        {
            return;
        }

        toggleMall.isOn = true;

        EventSystem.sendEvent(Event_UI.recvAuctionItemClick, item);
    }

    protected override void onStart()
    {
        base.onStart();

        DataModule<DataAuction>.instance.reqAcutionPublishItems(AuctionItemType.Mine, 0);
        DataModule<DataAuction>.instance.reqUserInfo();
    }

    protected override void OnDestroy()
    {
        // Guarded so that closing the window does not create a DataAuction instance only to send
        // the stop request.
        if (DataModule<DataAuction>.isCreatedInstance())
        {
            DataModule<DataAuction>.instance.reqAuctionStopSync();
        }

        base.OnDestroy();
    }


    private void onRecvAuctionItems(int id, object param)
    {
        // If the window is inactive, the flag stays false and the handler stays registered, so a
        // later broadcast can still finish the check.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // Unregistered after the first reply so that the check runs on initial load only.
        EventSystem.unregEvent(Event_UI.recvAuctionItemsOnStart, onRecvAuctionItems);
        itemsReady = true;
        checkIsAddrEmpty();
    }

    private void onRecvAuctionUserInfo(int id, object param)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        EventSystem.unregEvent(Event_UI.recvAuctionUserInfo, onRecvAuctionUserInfo);
        addrReady = true;

        checkIsAddrEmpty();
    }

    private void checkIsAddrEmpty()
    {
        if (!itemsReady)
        {
            return;
        }

        if (!addrReady)
        {
            return;
        }

        int items = DataModule<DataAuction>.instance.getAuctionItems(AuctionItemType.Mine).Count;
        string addr = DataModule<DataAuction>.instance.addrInfo.addr;

        // Example: 2 own items and an empty address opens the info tab and shows the tip; 0 items
        // shows nothing.
        if (items > 0 && StringTools.IsNullOrEmpty(addr))
        {
            toggleInfo.isOn = true;
            ManagerBase<TipsManager, ITipsManager>.instance.CreateTimeTip(LanguageManager.getValue(171128015), 3); 
        }
    }

    /// <summary>
    /// Unlike the click handlers, this runs even while the window is inactive.
    /// </summary>
    private void onRecvAuctionItemPublish(int id, object param)
    {
        AuctionItem item = param as AuctionItem;
        if (item == null)
        {
            return;
        }

        if (item.mine > 0)
        {
            toggleHistory.isOn = true;
        }
        else
        {
            toggleNewest.isOn = true;
        }
    }

    private void onRecvAuctionHelpClick(int id, object param)
    {
        helpWindow.show(true);
    }

    private void onRecvAuctionItemClick(int id, object param)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        AuctionItem item = param as AuctionItem;

        if (item == null)
        {
            return;
        }

        // Only items where current equals total switch tabs; total 100 with current 40 returns
        // here.
        if (item.total != item.current)
        {
            return;
        }

        if (item.mine > 0)
        {
            toggleHistory.isOn = true;
        }
        else
        {
            toggleNewest.isOn = true;
        }
    }
}
