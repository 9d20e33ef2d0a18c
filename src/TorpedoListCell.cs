/*
 * One selectable item in a list. Assigning CurPropsInfo draws its icon and count. The count is
 * refreshed on start, on enable, and on backpack change events for the same props type. Turning
 * the toggle on passes the held item to OnToggleSelectedChange.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using ValbeRo;
public class TorpedoListCell : QWMonoBehaviour
{
    Text _txtCount;
    Image _imgTorpedo;
    Toggle _toggle;
    PropsInfo _propsInfo;
    public OnToggleSelected OnToggleSelectedChange;
    /// <summary>
    /// The setter redraws the icon and count immediately, so a cell can be filled after Awake has
    /// found its children.
    /// </summary>
    public PropsInfo CurPropsInfo
    {
        get
        {
            return _propsInfo;
        }
        set
        {
            _propsInfo = value;
            SetTorpedoIcon();
            SetTorpedoCount();

        }
    }
   
    void Awake()
    {
        _toggle = this._transform.GetComponent<Toggle>();
        _imgTorpedo = UITools.findChild<Image>(_transform, "Icon");
        _toggle.onValueChanged.AddListener(OnToggChange);
        _txtCount = UITools.findChild<Text>(_transform, "Count");
    }

    protected override void onStart()
    {
        base.onStart();
        SetTorpedoCount();
    }

    void OnEnable()
    {
        SetTorpedoCount();

        // The subscription lasts only while the cell is enabled, paired with the unregister in
        // OnDisable.
        register(Event_UI.recvBackpackModelChange, BackpackModelChange);
    }

    void OnDisable()
    {
        unRegister(Event_UI.recvBackpackModelChange, BackpackModelChange);
    }

    void BackpackModelChange(int id, object param)
    {
        PropsType type = (PropsType)param;
        // Events naming another props type are ignored.
        if (type != _propsInfo.propsType)
            return;

        SetTorpedoCount();
    }



    void SetTorpedoCount()
    {
        // Until CurPropsInfo is set, the count text is left as it is.
        if(_propsInfo != null)
        _txtCount.text = _propsInfo.PropsCount.ToString();
    }

    void SetTorpedoIcon()
    {
        if (_propsInfo != null)
            ImageEx.setPic(_imgTorpedo, "Atlas/Shop/Shop", _propsInfo.propsIcon);
    }

    void OnToggChange(bool isOn)
    {
        // Turning off sends nothing. An unset item or a missing callback also sends nothing.
        if (isOn)
        {
            if (_propsInfo != null)
            {
                if (OnToggleSelectedChange != null)
                    OnToggleSelectedChange(_propsInfo);

            }
        }
    }
}
