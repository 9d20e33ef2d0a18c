/*
 * Account window with three tab toggles: user info, real name and settings. The selected tab is
 * kept in _defaultSelectedType. onShow can set it from the window's data, and SwitchSelectedType
 * then turns on the matching toggle. While enabled, the window closes itself on an authentication
 * status event, and the real-name tab is shown only when its switch flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class AccountPanel : WindowBase
{
    public enum SelectedAccountToggleType
    {
        UserInfo,
        RealName,
        Setting,
    }

    private GameObject btnRealName;
    private Toggle _toggleUserInfo;
    private Toggle _toggleRealName;
    private Toggle _toggleSetting;

    /// <summary>
    /// Persists across shows. It starts as UserInfo, the enum's zero value, until data or a toggle
    /// changes it.
    /// </summary>
    private SelectedAccountToggleType _defaultSelectedType;
    protected override void onAwake()
    {
        base.onAwake();
        _toggleUserInfo = UITools.findChild<Toggle>(_window, "tableBtnList/btnBind", false);
        _toggleRealName = UITools.findChild<Toggle>(_window, "tableBtnList/btnRealName", false);
        _toggleSetting = UITools.findChild<Toggle>(_window, "tableBtnList/btnSetting", false);
        btnRealName = _transform.FindChild("window/tableBtnList/btnRealName").gameObject;
        _toggleUserInfo.onValueChanged.AddListener(OnToggleValueChanged);
        _toggleRealName.onValueChanged.AddListener(OnToggleValueChanged);
        _toggleSetting.onValueChanged.AddListener(OnToggleValueChanged);
    }

    private void OnEnable()
    {
        register(Event_Hall.recvAuthenticationStatus, ReleaseWindow);
        btnRealName.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.REAL_NAME));
    }

    protected override void onShow()
    {
        base.onShow();

        if (null != data)
        {
            _defaultSelectedType = (SelectedAccountToggleType)data;
        }
        // Clearing data means a later show without data reopens the tab last selected instead of
        // reapplying an old request.
        data = null;
        SwitchSelectedType();
    }

    private void OnToggleValueChanged(bool value)
    {
        // Each toggle reports both turning on and turning off, so this checks which toggle is on
        // instead of using the argument; if none is on, the previous choice stays.
        if(_toggleUserInfo.isOn)
        {
            _defaultSelectedType = SelectedAccountToggleType.UserInfo;
        }
        else if(_toggleRealName.isOn)
        {
            _defaultSelectedType = SelectedAccountToggleType.RealName;
        }
        else if(_toggleSetting.isOn)
        {
            _defaultSelectedType = SelectedAccountToggleType.Setting;
        }
    }

    private void ReleaseWindow(int id, object param)
    {
        Close();
    }

    private void SwitchSelectedType()
    {
        SelectedAccountToggleType type = _defaultSelectedType;
        switch(type)
        {
            case SelectedAccountToggleType.UserInfo:
                _toggleUserInfo.isOn = true;
                break;
            case SelectedAccountToggleType.RealName:
                _toggleRealName.isOn = true;
                break;
            case SelectedAccountToggleType.Setting:
                _toggleSetting.isOn = true;
                break;
            default:
                break;
        }
    }
}
