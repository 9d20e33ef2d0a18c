/*
 * Adds two extra payment tabs, Mole and EPay, to the mall window, each a toggle paired with a list
 * panel. onAwake finds the toggles and panels under the window and then runs the base awake.
 * SetToggleVisible shows each tab only when its switch flag is on, and InitSubViewScript gives
 * each new panel a MallCardPanel tagged with its mall type. SwitchSelectedType then turns on the
 * toggle for the requested type, falling back through other enabled tabs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MallWindow_Yuenan : MallWindow {
    private Toggle _toggMole = null;
    private Toggle _toggEPay = null;

    private GameObject _goMoleListPanel = null;
    private GameObject _goEPayListPanel = null;

    private bool _bEnableMole;
    private bool _bEnableEPay;

    protected override void onAwake(){
        _toggMole = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggMole");
        _toggEPay = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggEPay");

        // If either path is missing, Transform.Find returns null and reading gameObject throws, so
        // the prefab must contain both panels.
        _goMoleListPanel = _window.Find ("Content/MoleListPanel").gameObject;
        _goEPayListPanel = _window.Find ("Content/EPayListPanel").gameObject;
        base.onAwake ();
    }

    /// <summary>
    /// The flags cached here feed the fallback chains in SwitchSelectedType, which calls this first
    /// so each selection uses current switch values.
    /// </summary>
    protected override void SetToggleVisible(){
        base.SetToggleVisible();
        _bEnableMole = QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_MOLE_TOGGLE);
        _toggMole.gameObject.SetActive(_bEnableMole);

        _bEnableEPay = QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_EPAY_TOGGLE);
        _toggEPay.gameObject.SetActive (_bEnableEPay);
    }

    protected override void InitSubViewScript(){
        // 当出现的时候不点击不会默认隐藏, 自己加个隐藏
        base.InitSubViewScript ();

        // The component is added only when absent, so repeated calls reuse the existing panel; a
        // panel that already has MallCardPanel keeps whatever CurSelectedMallType it had.
        MallCardPanel moleContent = _goMoleListPanel.GetComponent<MallCardPanel>();
        if (moleContent == null) {
            moleContent = _goMoleListPanel.AddComponent<MallCardPanel>();
            moleContent.CurSelectedMallType = SelectedMallType.Mole;
        }

        MallCardPanel ePayContent = _goEPayListPanel.GetComponent<MallCardPanel> ();
        if (ePayContent == null) {
            ePayContent = _goEPayListPanel.AddComponent<MallCardPanel> ();
            ePayContent.CurSelectedMallType = SelectedMallType.EPay;
        }
    }

    /// <summary>
    /// Mole and EPay turn their toggle on without checking its flag, while Item, Coin/IPay and
    /// Diamonds walk their own fallback order and set nothing if no tab in the chain is enabled.
    /// Example: Diamonds with diamond and gold off but Mole on selects Mole.
    /// </summary>
    protected override void SwitchSelectedType(){
        SetToggleVisible ();
        switch (_defaultSelectedType) {
        case SelectedMallType.Item :
            // 道具
            if (_bEnableItem) {
                _toggItem.isOn = true;
            } else if (_bEnableIPay) {
                _toggIPay.isOn = true;
            } else if (_bEnableGold) {
                _toggCoin.isOn = true;
            } else if (_bEnableDiamond) {
                _toggDiamonds.isOn = true;
            }
            break;
        case SelectedMallType.Mole :
            _toggMole.isOn = true;
            break;
        case SelectedMallType.Coin :
        // Coin shares IPay's order, so a Coin request lands on the IPay tab whenever IPay is
        // enabled.
        case SelectedMallType.IPay :
            if (_bEnableIPay) {
                _toggIPay.isOn = true;
            } else if (_bEnableGold) {
                _toggCoin.isOn = true;
            } else if (_bEnableEPay) {
                _toggEPay.isOn = true;
            } else if (_bEnableMole) {
                _toggMole.isOn = true;
            } else if (_bEnableDiamond) {
                _toggDiamonds.isOn = true;
            } else if (_bEnableItem) {
                _toggItem.isOn = true;
            }
            break;
        case SelectedMallType.Diamonds :
            // 钻石
            if(_bEnableDiamond){
                _toggDiamonds.isOn = true;
            }else{
                if(_bEnableGold){
                    _toggCoin.isOn = true;
                }else if (_bEnableMole) {
                    _toggMole.isOn = true;
                } else if (_bEnableEPay) {
                    _toggEPay.isOn = true;
                } else if (_bEnableIPay) {
                    _toggIPay.isOn = true;
                } else if (_bEnableItem) {
                    _toggItem.isOn = true;
                } 
            }
            break;
        case SelectedMallType.EPay :
            _toggEPay.isOn = true;
            break;
        // Any other type goes straight to the coin toggle with no flag check.
        default:
            _toggCoin.isOn = true;
            break;
        }
    }
}
