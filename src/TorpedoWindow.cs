/*
 * Hosts five torpedo tabs (sell, synthesis, give, give record, secondary password), each a toggle
 * paired with a child panel object. onAwake finds the toggles and panels and makes sure every
 * panel object carries its panel component. onShow stores the tab requested through window data
 * and, on the first show only, switches the matching toggle on.
 */
using UnityEngine.UI;
using QWData;
using UnityEngine;
using ValbeRo;

public class TorpedoWindow : WindowBase
{
    /// <summary>
    /// Window data is cast straight to this type, so callers pass one of these values; the default
    /// value, Type_Sell, is the first member.
    /// </summary>
    public   enum SelectedType
    {
        Type_Sell, //出售
        Type_Synthesis, //合成
        Type_Give, //赠送
        Type_GiveRecord, //鱼雷赠送记录
        Type_GivePwd, //二级密码
    }

    /// <summary>
    /// Keeps the last value received; without any data it stays Type_Sell.
    /// </summary>
    private SelectedType _defaultSelectedType;


    private Toggle _toggSell;
    private Toggle _toggSynthesis;
    private Toggle _toggGive;
    private Toggle _toggGiveRecord;
    private Toggle _toggPwd;



    private GameObject _goTorpedoSell;//出售
    private GameObject _goTorpedoSynthesis;//合成
    private GameObject _goTorpedoGive;//赠送
    private GameObject _goTorpedoGiveRecord;//赠送记录
    private GameObject _goTorpedoGivePwd;//二级密码

    /// <summary>
    /// Makes the initial tab selection happen once. On later shows the user's current tab is kept,
    /// even when new data names another tab.
    /// </summary>
    private bool _bInit = false;

    protected override void onAwake()
    {
        _toggSell = UITools.findChild<Toggle>(_window, "ToggGroup/ToggSell");
        _toggSynthesis = UITools.findChild<Toggle>(_window, "ToggGroup/ToggSynthesis");
        _toggGive = UITools.findChild<Toggle>(_window, "ToggGroup/ToggGive");
        _toggGiveRecord = UITools.findChild<Toggle>(_window, "ToggGroup/ToggGiveRecord");
        _toggPwd = UITools.findChild<Toggle>(_window, "ToggGroup/ToggPwd");

        // Transform.Find returns null for a missing child, so .gameObject would throw here if any
        // panel is absent.
        _goTorpedoSell = _window.Find("TorpedoSell").gameObject;
        _goTorpedoSynthesis = _window.Find("TorpedoSynthesis").gameObject;
        _goTorpedoGive = _window.Find("TorpedoGive").gameObject;
        _goTorpedoGiveRecord = _window.Find("TorpedoGiveRecord").gameObject;
        _goTorpedoGivePwd = _window.Find("TorpedoGivePwd").gameObject;

        // Must run after the panel objects above are found, since it reads their components.
        InitSubViewScript();
    }
    

    protected override void onStart()
    {

    }

    private void InitSubViewScript()
    {
        TorpedoSellPanel torpedoSellPanel = _goTorpedoSell.GetComponent<TorpedoSellPanel>();
        // A component is added only when absent, so a panel that already has one does not get a
        // duplicate; the added component is not kept in a field.
        if(null == torpedoSellPanel) _goTorpedoSell.AddComponent<TorpedoSellPanel>();

        TorpedoSynthesisPanel torpedoSynthesisPanel = _goTorpedoSynthesis.GetComponent<TorpedoSynthesisPanel>();
        if(null == torpedoSynthesisPanel) _goTorpedoSynthesis.AddComponent<TorpedoSynthesisPanel>();


        TorpedoGivePanel torpedoGivePanel = _goTorpedoGive.GetComponent<TorpedoGivePanel>();
        if(null == torpedoGivePanel)  _goTorpedoGive.AddComponent<TorpedoGivePanel>();

        TorpedoGiveRecordPanel torpedoGiveRecordPanel = _goTorpedoGiveRecord.GetComponent<TorpedoGiveRecordPanel>();
        if(null == torpedoGiveRecordPanel) _goTorpedoGiveRecord.AddComponent<TorpedoGiveRecordPanel>();

        TorpedoGivePwdPanel torpedoGivePwdPanel = _goTorpedoGivePwd.GetComponent<TorpedoGivePwdPanel>();
        if(null == torpedoGivePwdPanel) _goTorpedoGivePwd.AddComponent<TorpedoGivePwdPanel>();
    }




    protected override void onShow()
    {
        base.onShow();

        if(null != data)
        {
            _defaultSelectedType = (SelectedType)data;
        }


        if(!_bInit)
        {
            SwitchSelectedType();
            _bInit = true;
        }
    }




    /// <summary>
    /// 切换类型
    /// </summary>
    private void SwitchSelectedType()
    {
        // The default arm catches values outside the five members, for example (SelectedType)7,
        // and falls back to the sell tab.
        switch(_defaultSelectedType)
        {
            case SelectedType.Type_Sell:
                // Setting isOn raises the toggle's onValueChanged only when the value actually
                // changes.
                _toggSell.isOn = true;
                break;
            case SelectedType.Type_Synthesis:
                _toggSynthesis.isOn = true;
                break;
            case SelectedType.Type_Give:
                _toggGive.isOn = true;
                break;
            case SelectedType.Type_GiveRecord:
                _toggGiveRecord.isOn = true;
                break;
            case SelectedType.Type_GivePwd:
                _toggPwd.isOn = true;
                break;
            default:
                _toggSell.isOn = true;
                break;
        }
    }
    
}
