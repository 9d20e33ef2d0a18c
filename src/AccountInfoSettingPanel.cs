/*
 * Connects the settings panel's controls to the sound and input settings managers. Awake finds the
 * child controls by path and attaches listeners. Start copies the current manager values into the
 * controls, and later user changes are written straight back to the managers. The joystick side is
 * held in _joyStickType, which both the check box and the side slider update. SetJoyStickStatu
 * then redraws the controls, and SettingManager receives the new type.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;
using QWData;

public class AccountInfoSettingPanel : QWMonoBehaviour
{
    private Slider _bgmVolumeSlider;
    private Slider _effectsVolumeSlider;
    private Toggle _muteToggle;
    private Image _muteOnImage;
    private Image _muteOffImage;
    private QWButton _btnCheckBox;
    private Slider _joyStickSlider;
    private GameObject _goTick;
    /// <summary>
    /// Current joystick choice, shared by the check box and slider handlers; None hides both the
    /// side slider and the tick.
    /// </summary>
    private JoyStickType _joyStickType;

    void Awake()
    {
        _bgmVolumeSlider = transform.FindChild<Slider>("BgmVolume/Slider");
        _effectsVolumeSlider = transform.FindChild<Slider>("EffectsVolume/Slider");
        _muteToggle = transform.FindChild<Toggle>("MuteToggle");
        _muteOnImage = transform.FindChild<Image>("MuteToggle/MuteOn");
        _muteOffImage = transform.FindChild<Image>("MuteToggle/MuteOff");
        _joyStickSlider = transform.FindChild<Slider>("Slider");
        _btnCheckBox = transform.FindChild<QWButton>("CheckBox");
        _goTick = _btnCheckBox.transform.FindChild("Tick").gameObject;
        _btnCheckBox.onClickFunc = OnCheckBoxClicked;
        
        _bgmVolumeSlider.onValueChanged.AddListener(OnBgmSliderValueChange);
        _effectsVolumeSlider.onValueChanged.AddListener(OnEffectsSliderValueChange);
        _muteToggle.onValueChanged.AddListener(OnMuteToggleValueChange);
        _joyStickSlider.onValueChanged.AddListener(OnSliderValueChange);
    }

    void Start()
    {
        // Assigning slider values runs onValueChanged, which Awake already hooked, so the managers
        // get the same values written back whenever a slider actually moves.
        SetVolumeSliderValue();
        _joyStickType = ManagerBase<SettingManager, ISettingManager>.instance.GetCurInputType;
        // Toggle.isOn calls the mute listener only when the state changes, so SetMuteImage is
        // called directly to draw the images when it does not.
        _muteToggle.isOn = MonoManagerBase<SoundManager, ISoundManager>.instance.isMute;
        SetMuteImage(MonoManagerBase<SoundManager, ISoundManager>.instance.isMute);
        SetJoyStickStatu();
    }

    #region Volume

    void SetVolumeSliderValue()
    {
        _bgmVolumeSlider.value = MonoManagerBase<SoundManager, ISoundManager>.instance.backVolume;
        _effectsVolumeSlider.value = MonoManagerBase<SoundManager, ISoundManager>.instance.effectVolume;
    }

    public void OnBgmSliderValueChange(float value)
    {
        // Reads the slider instead of the argument; both hold the same value when the slider
        // raised the event.
        MonoManagerBase<SoundManager, ISoundManager>.instance.backVolume = _bgmVolumeSlider.value;
    }

    void OnEffectsSliderValueChange(float value)
    {
        MonoManagerBase<SoundManager, ISoundManager>.instance.effectVolume = _effectsVolumeSlider.value;
    }

    void OnMuteToggleValueChange(bool isClicked)
    {
        MonoManagerBase<SoundManager, ISoundManager>.instance.isMute = isClicked;
        SetMuteImage(isClicked);
    }

    private void SetMuteImage(bool isMute)
    {
        _muteOnImage.gameObject.SetActive(isMute);
        _muteOffImage.gameObject.SetActive(!isMute);
    }

    #endregion
    #region JoyStick

    private void SetJoyStickStatu()
    {
        if(_joyStickType == JoyStickType.None)
        {
            _joyStickSlider.gameObject.SetActive(false);
            _goTick.SetActive(false);
        }
        else
        {
            _joyStickSlider.gameObject.SetActive(true);
            _goTick.SetActive(true);
            // Slider positions map to sides, with 1 for Right and 0 for Left. When the value
            // differs, setting it re-enters OnSliderValueChange, which derives the same type
            // again.
            if(_joyStickType == JoyStickType.Right)
            {
                _joyStickSlider.value = 1;
            }
            else
            {
                _joyStickSlider.value = 0;
            }
        }
    }

    /// <summary>
    /// Switches between None and Left only, so turning the joystick back on always starts on Left
    /// whatever side was chosen before; for example, Right goes to None and then to Left.
    /// </summary>
    void OnCheckBoxClicked()
    {
        if(_joyStickType == JoyStickType.None)
        {
            _joyStickType = JoyStickType.Left;
        }
        else
        {
            _joyStickType = JoyStickType.None;
        }

        SetJoyStickStatu();
        ManagerBase<SettingManager, ISettingManager>.instance.SetInputType(_joyStickType);
    }

    void OnSliderValueChange(float value)
    {
        // Only an exact 1 means Right; any other value, such as 0 or 0.5, is treated as Left.
        if(value == 1)
        {
            _joyStickType = JoyStickType.Right;
        }
        else
        {
            _joyStickType = JoyStickType.Left;
        }
        SetJoyStickStatu();
        ManagerBase<SettingManager, ISettingManager>.instance.SetInputType(_joyStickType);
    }
    #endregion
}
