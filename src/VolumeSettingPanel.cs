/*
 * Binds two volume sliders and a mute toggle to SoundManager. Start copies the manager's values
 * into the controls, and each control change writes straight back to the manager. The mute toggle
 * also swaps which of two child images is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;

public class VolumeSettingPanel : MonoBehaviour
{
    private Slider _bgmVolumeSlider;

    private Slider _effectsVolumeSlider;

    private Toggle  _muteToggle;

    private Image _muteOnImage;
    
    private Image _muteOffImage;

    private void Awake ()
    {
        _bgmVolumeSlider = TransformEx.FindChild<Slider>(transform, "BgmVolume/Slider");
        _effectsVolumeSlider = TransformEx.FindChild<Slider>(transform, "EffectsVolume/Slider");

        _muteToggle = TransformEx.FindChild<Toggle>(transform, "MuteToggle");
        _muteOnImage = TransformEx.FindChild<Image>(transform, "MuteToggle/MuteOn");
        _muteOffImage = TransformEx.FindChild<Image>(transform, "MuteToggle/MuteOff");

        _bgmVolumeSlider.onValueChanged.AddListener(OnBgmSliderValueChange);
        _effectsVolumeSlider.onValueChanged.AddListener(OnEffectsSliderValueChange);

        _muteToggle.onValueChanged.AddListener(OnMuteToggleValueChange);

    }


    private void Start()
    {
        //slider初始化
        _muteToggle.isOn = MonoManagerBase<SoundManager, ISoundManager>.instance.isMute;

        // Listeners are already attached, so setting the toggle above and the sliders here runs
        // their handlers whenever a value differs, and those handlers only write the same value
        // back.
        SetVolumeSliderValue();

        // Called directly because the toggle handler does not run when isOn already equalled
        // isMute, which would leave both images unset.
        SetMuteImage(MonoManagerBase<SoundManager, ISoundManager>.instance.isMute);
    }

    private void SetVolumeSliderValue()
    {
        _bgmVolumeSlider.value     = MonoManagerBase<SoundManager, ISoundManager>.instance.backVolume;
        _effectsVolumeSlider.value = MonoManagerBase<SoundManager, ISoundManager>.instance.effectVolume;
    }

    /// <summary>
    /// Reads the slider rather than the parameter; both hold the new value.
    /// </summary>
    public void OnBgmSliderValueChange(float value)
    {
        MonoManagerBase<SoundManager, ISoundManager>.instance.backVolume = _bgmVolumeSlider.value;
    }

    private void OnEffectsSliderValueChange(float value)
    {
        MonoManagerBase<SoundManager, ISoundManager>.instance.effectVolume = _effectsVolumeSlider.value;
    }

    private void OnMuteToggleValueChange(bool isClicked)
    {
        MonoManagerBase<SoundManager, ISoundManager>.instance.isMute = isClicked;
        SetMuteImage(isClicked);
    }

    private void SetMuteImage(bool isMute)
    {
        _muteOnImage.gameObject.SetActive(isMute);
        _muteOffImage.gameObject.SetActive(!isMute);
    }
}
