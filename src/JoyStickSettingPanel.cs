/*
 * Lets the player choose a joystick mode (none, left or right) with a checkbox and a slider. The
 * choice is held only in _joyStickType until it is confirmed. Start seeds it from SettingManager,
 * and each click or slider change rewrites it and calls RefreshUi to redraw. Confirm stores it
 * through SettingManager.SetInputType and closes the parent window, while cancel closes the window
 * without storing.
 */
using UnityEngine;
using ValbeRo;

public class JoyStickSettingPanel : MonoBehaviour
{
    private   QWButton             _btnCheckBox;
    private   UnityEngine.UI.Slider  _joyStickSlider;
    private   GameObject            _goTick;
    private   QWButton             _btnCancel;
    private   QWButton             _btnConfirm;
    private   SettingWindow          _parentWindow;
    private JoyStickType _joyStickType;
    
    private void Awake()
    {
        _btnCheckBox    = TransformEx.FindChild<QWButton>(transform, "CheckBox");
        _joyStickSlider = TransformEx.FindChild<UnityEngine.UI.Slider>(transform, "Slider");
        _goTick = _btnCheckBox.transform.FindChild("Tick").gameObject;
        _btnCancel      = TransformEx.FindChild<QWButton>(transform, "BtnCancel");
        _btnConfirm     = TransformEx.FindChild<QWButton>(transform, "BtnConfirm");

        // The SettingWindow sits two levels up, or three if the panel is nested one level deeper;
        // the Cancel and Confirm handlers call Release on whichever one was found.
        _parentWindow = transform.parent.parent.GetComponent<SettingWindow>();
        if (SystemObjectEx.IsNullOrDestroyed(_parentWindow))
        {
            _parentWindow = transform.parent.parent.parent.GetComponent<SettingWindow>();
        }

        _btnCheckBox.onClickFunc = OnCheckBoxClicked;

        _joyStickSlider.onValueChanged.AddListener(OnSliderValueChange);

        _btnCancel.onClickFunc = OnBtnCancelClicked;

        _btnConfirm.onClickFunc = OnBtnConfirmClicked;
    }

    private void Start()
    {
        _joyStickType = ManagerBase<SettingManager, ISettingManager>.instance.GetCurInputType;
        RefreshUi();
    }


    /// <summary>
    /// Assigning the slider a new value raises onValueChanged, so this can re-enter through
    /// OnSliderValueChange; that second pass sets the same value, so it stops there.
    /// </summary>
    private void RefreshUi()
    {
        Debug.Log("_joyStickType " + _joyStickType);

        if (_joyStickType == JoyStickType.None)
        {
            _joyStickSlider.gameObject.SetActive(false);
            _goTick.SetActive(false);
        }
        else
        {
            _joyStickSlider.gameObject.SetActive(true);
            _goTick.SetActive(true);
            if (_joyStickType == JoyStickType.Right)
            {
                _joyStickSlider.value = 1f;
            }
            else
            {
                _joyStickSlider.value = .0f;
            }
        }

    }

    private void OnCheckBoxClicked()
    {
        // Turning the checkbox on always starts at Left, and turning it off drops Left or Right
        // alike to None.
        if (_joyStickType == JoyStickType.None)
        {
            _joyStickType = JoyStickType.Left;
        }
        else
        {
            _joyStickType = JoyStickType.None;
        }
        RefreshUi();
    }

    private void OnSliderValueChange(float value)
    {
        // Only an exact 1 means Right; any other value, such as 0 or 0.5, falls to Left.
        if (value == 1)
        {
            _joyStickType = JoyStickType.Right;
        }
        else
        {
            _joyStickType = JoyStickType.Left;
        }
        RefreshUi();
    }

    private void OnBtnCancelClicked()
    {
        _parentWindow.Release();
    }

    private void OnBtnConfirmClicked()
    {
        ManagerBase<SettingManager, ISettingManager>.instance.SetInputType(_joyStickType);
        _parentWindow.Release();
    }
}
