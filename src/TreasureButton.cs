/*
 * A tab toggle that shows its chest page in the owning TreasureSeaInfo window when it is switched
 * on. Init, called after onAwake, sets the label, data and target window, and the toggleGroup
 * setter wires the selection handler. On selection a cached TreasureItem from DataTreasureSeas is
 * shown at once. Otherwise the button listens for recvTreasureChestInfo, asks TreasureSeasManager
 * for the chest, and shows the page when the matching id arrives.
 */
using DG.Tweening;
using QWData;
using UnityEngine;
using UnityEngine.UI;

public class TreasureButton: QWMonoBehaviour
{
    TreasureToggleInfo _btnData;
    TreasureItem _treasureData;
    private TreasureSeaInfo _wndPage;
    private QWText _title;
    
    private Toggle _toggle;

    public TreasureButton()
    {
    }
    
    /// <summary>
    /// Fetches the Toggle on first use and again whenever the cached reference has been destroyed.
    /// </summary>
    private Toggle toggle
    {
        get
        {
            if (SystemObjectEx.IsNullOrDestroyed(_toggle))
            {
                _toggle = transform.GetComponent<Toggle>();
                
            }
            return _toggle;
        }
    }

    protected override void onAwake()
    {
        base.onAwake();
        _title = UITools.findChild<QWText>(this.transform, "Text", false);
    }

    public ToggleGroup toggleGroup
    {
        set
        {
            toggle.group = value;
            // Clearing the listeners first keeps repeated group assignments from attaching
            // OnSelect more than once.
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(OnSelect);
        }
    }

    
    public void SetOn()
    {
        toggle.isOn = true;
    }
    
    private void OnSelect(bool flag)
    {
        // Turning the toggle off does nothing; only switching it on loads or shows a page.
        if (!flag)
        {
            return;
        }
        if (SystemObjectEx.IsNullOrDestroyed(_btnData))
        {
            return;
        }
        _treasureData = DataModule<DataTreasureSeas>.instance.GetTreasurePageInfo(_btnData.acti_id);
        if (!SystemObjectEx.IsNullOrDestroyed(_treasureData))
        {
            ShowPage();
            return;
        }
        register(Event_UI.recvTreasureChestInfo, OnRecvData);
        ValbeRo.MonoManagerBase<ValbeRo.TreasureSeasManager, ValbeRo.ITreasureSeasManager>.instance.ReqPageInfo(_btnData.acti_id);
    }

    private void OnRecvData(int nEvent, object param)
    {
        // The payload is the uint lottery id raised by the chest-info handler; replies for other
        // chests, requested by other buttons, are ignored.
        var getModelId = (uint)param;
        if (getModelId == _btnData.acti_id)
        {
            WaitWindow.instance.hide();
            _treasureData = DataModule<DataTreasureSeas>.instance.GetTreasurePageInfo(_btnData.acti_id);
            ShowPage();
        }
    }

    private void ShowPage()
    {
        if (!SystemObjectEx.IsNullOrDestroyed(_treasureData))
        {
            _wndPage.ShowData(_treasureData);
        }
    }

    public void Init(TreasureToggleInfo data, TreasureSeaInfo wnd)
    {
        _wndPage = wnd;
        _btnData = data;
        _title.text = _btnData.title;
    }
}
