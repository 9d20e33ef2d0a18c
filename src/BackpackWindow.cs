/*
 * Runs a two-tab window that switches between a bag panel and a bank panel. The switch flags read
 * in onAwake decide which tab toggles are visible. onShow hides both panels and selects one tab:
 * the bank tab if it is enabled, otherwise the bag tab. Item-click events from the bag open a
 * sub-window chosen by the clicked item's class.
 */
using ValbeRo;
using UnityEngine;
using QWData;
using UnityEngine.UI;

public class BackpackWindow : WindowBase
{
    private Toggle _toggleBag;

    private Toggle _toggleBank;

    private GameObject _goBank;

    private GameObject _goBag;

    private bool _bBag;

    private bool _bBank;

    protected override void onAwake()
    {
        _goBag = _window.FindChild("Backpack").gameObject;
        _toggleBag = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggBackpack", false);
        _goBank = _window.FindChild("StoreHouse").gameObject;
        _toggleBank = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggStoreHouse", false);
        // The tabs' toggles are one group, and each shows or hides its own panel.
        _toggleBag.group = _toggleBank.group = _toggleBag.transform.parent.GetComponent<ToggleGroup>();
        _toggleBag.onValueChanged.AddListener(_goBag.SetActive);
        _toggleBank.onValueChanged.AddListener(_goBank.SetActive);
        // The flags are read only here, so a change to them reaches this window only when onAwake
        // runs again.
        _bBag = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.BAG_BUTTON, false);
        _bBank = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.BANK, false);
    }



    protected override void onStart()
    {
        register(Event_UI.recvBackpackItemClick, BackpackItemClick);
    }

    protected override void onShow()
    {
        // The panels are activated explicitly because setting isOn to a value it already has does
        // not raise onValueChanged.
        _goBag.SetActive(false);
        _goBank.SetActive(false);
        _toggleBag.gameObject.SetActive(_bBag);
        _toggleBank.gameObject.SetActive(_bBank);
        if (_bBank)
        {
            _toggleBank.isOn = true;
            _goBank.SetActive(true);
        }
        else
        {
            // The bag tab is selected even when _bBag hid its toggle, so the bag panel still
            // shows.
            _toggleBag.isOn = true;
            _goBag.SetActive(true);
        }
    }

    private void BackpackItemClick(int id, object param)
    {
        BackpackInfo info = (BackpackInfo)param;
        // A null param passes the cast and is ignored here.
        if (null == info)
            return;

        // Items of any other class open no sub-window.
        if (info.itemClass == ItemClass.Card)
        {
            WindowManager.AddSubWindow<BackpackPhoneSubWindow>(false, true, info);
        }
        else if (info.itemClass == ItemClass.Entity)
        {
            WindowManager.AddSubWindow<BackpackAddressSubWindow>(false, true, info);
        }
    }
}
