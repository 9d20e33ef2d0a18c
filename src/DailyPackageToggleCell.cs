/*
 * Table cell that shows one daily package as a toggle with its name and an optional bought-out
 * tip, and sends Event_UI.OnDailyPackageToggleChange with its data whenever it is switched on. The
 * DailyPackageToggleItem objects are shared with the window that built them, so selection state
 * written here stays on those items.
 */
using UnityEngine;
using ValbeRo;
using QWData;
using UnityEngine.UI;

public class DailyPackageToggleCell : UITableItemBase
{
    private QWText              _cellName;
    private GameObject          _goTips;
    private QWText              _txtTips;
    private DailyPackageToggleItem _data;
    private Toggle              _toggle;

    private void Awake()
    {
        _toggle     = _transform.GetComponent<Toggle>();
        _cellName   = UITools.findChild<QWText>(_transform, "Text", false);
        _goTips     = _transform.FindChild("Tips").gameObject;
        _txtTips    = UITools.findChild<QWText>(_transform, "Tips/Text", false);
        _toggle.onValueChanged.AddListener(OnToggChange);
    }

    private void OnToggChange(bool isOn)
    {
        // isSelected is stored on the shared item so the next show() restores the same toggle
        // state.
        _data.isSelected = isOn;

        if (isOn) {
            EventSystem.sendEvent(Event_UI.OnDailyPackageToggleChange, _data);
        }
    }

    public override void clear()
    {
        _data = null;
    }

    public override void init(object data)
    {
        _data = (DailyPackageToggleItem)data;
    }

    public override void show()
    {
        _gameObject.SetActive(false);
        _cellName.text = _data.toggleName;
        _toggle.isOn = _data.isSelected;
        _toggle.group = _data.toggleGroup;
        // Tip visibility and text follow the same tipsType values that the window derives from the
        // buy counts.
        _goTips.SetActive(_data.tipsType != 0);

        if (_data.tipsType == 1) {
            _txtTips.text = LanguageManager.getValue(180313005);
        } else if (_data.tipsType == 2) {
            _txtTips.text = LanguageManager.getValue(180313006);
        }

        _gameObject.SetActive(true);
    }
}
