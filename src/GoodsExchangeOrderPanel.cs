/*
 * Shows the list of exchange orders. Show registers a cancel handler and asks the shop manager for
 * the order list; the list-gotten event then fills the table with GoodsExchangeOrderItem rows or
 * shows the no-data object. A cancel-pay result event shows a message whose callback requests the
 * list again. Closing hides the panel and unregisters the canceler that Show stored.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class GoodsExchangeOrderPanel:QWMonoBehaviour
{
    private QWButton _btnClose;
    protected UITable _tableList;
    private GameObject _goNoData;
    private Canceler _canceler; 

    private void Awake()
    {
        _tableList = _transform.Find("Window/TableList/Viewport/Content").GetComponent<UITable>();
        _btnClose = _transform.Find("Window/btnClose").GetComponent<QWButton>();
        // The row prefab is set here, so it is in place before any ShowTable call.
        _tableList.SetItemPrefab("UIItem/GoodsExchangeOrderItem","cell");
        _btnClose.onClickFunc = OnCloseClick;
        _goNoData = _transform.Find("Window/NoData").gameObject;
    }

    private void Start()
    {
        // Handlers are registered in Start, so events raised before the panel's first Start are
        // not received.
        register(Event_UI.recvReqExchangeOrderListGottenNotify, ReqExchangeOrderListGottenNotify);
        register(Event_UI.recvReqCancelPayNotify, ReqCancelPayNotify);
    }

    public void Show()
    {
        // Each Show registers a new canceler with OnCloseClick as its callback, and OnCloseClick
        // unregisters it.
        _canceler = MonoManagerBase<CancelManager, ICancelManager>.instance.Register(OnCloseClick,false);
        MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ReqGoodsExchangeOrderList();
    }


    private void ReqExchangeOrderListGottenNotify(int id, object param)
    {
        // The table reads the manager's ExchangeOrderList, not param, and receives it as an array
        // from ToArray.
        if (MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ExchangeOrderList.Count > 0)
        {
            _tableList.gameObject.SetActive(true);
            _goNoData.SetActive(false);
            _tableList.ShowTable(MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ExchangeOrderList.ToArray(), false);
        }
        else
        {
            _tableList.gameObject.SetActive(false);
            _goNoData.SetActive(true);
        }
    }

    private void OnCloseClick()
    {
        _gameObject.SetActive(false);
        MonoManagerBase<CancelManager, ICancelManager>.instance.UnRegister(_canceler);
    }

    private void ReqCancelPayNotify(int id, object param)
    {
        // A null param only logs; a Succ result shows a fixed text, and any other result shows the
        // result's ErrorMsg.
        if (param == null)
        {
            Debug.LogError("ReqCancelPayNotify param is null");
            return;
        }
        var mysteryShopReuslt = (MysteryShopResult)param;
        string msg = string.Empty;
        if (mysteryShopReuslt != null)
        {
            if (mysteryShopReuslt.HttpResult == HttpResult.Succ)
            {
              msg = LanguageManager.getValue(180110008);
            }
            else
            {
                msg = mysteryShopReuslt.ErrorMsg;
            }
        }
        // RefreshList is the message's callback, so the list is requested again from there.
        MessageNotify.instance.showMessageNotify(msg, RefreshList);
    }

    private void RefreshList()
    {
        MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ReqGoodsExchangeOrderList();
    }

}
