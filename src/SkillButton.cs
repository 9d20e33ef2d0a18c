/*
 * Drives one skill button: it finds its child widgets on awake, runs a cooldown that drains a fill
 * image each frame, and switches between showing an owned count and a currency price. Scene-change
 * events pause and resume the button. A pause during a running cooldown only sets a flag, which
 * StopCD reads later to keep the button locked.
 */
using QWData;
using ValbeRo;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 技能类基类
/// </summary>
public class SkillButton : QWMonoBehaviour
{
    protected float _fCDTime = 0f;
    protected Image _SkillCD;
    protected Image _btnIcon = null;
    protected QWText _SkillNum;
    protected QWButton _Btn;
    protected QWText _CurrenyNum;
    protected Image _CurrenyIcon;
    protected long _Begintime;
    protected bool _isCd;
    protected bool _isPause;
    private bool _bVisible;

    public Action OnEnd;

    /// <summary>
    /// This setter writes straight through to the button found in onAwake, so it only works after
    /// onAwake has run.
    /// </summary>
    public Action OnclickFunc { set { _Btn.onClickFunc = value; } }

    protected override void onAwake()
    {
        base.onAwake();

        _SkillCD = UITools.findChild<Image>(_transform, "SkillCD", false);
        _btnIcon = UITools.findChild<Image>(_transform, "Button", false);
        _Btn = UITools.findChild<QWButton>(_transform, "Button", false);
        _SkillNum = UITools.findChild<QWText>(_transform, "ItemCount", false);
        NumText.setNumber(_SkillNum, string.Empty);
        _CurrenyIcon = UITools.findChild<Image>(_transform, "Diamonds", false);
        _CurrenyNum = UITools.findChild<QWText>(_CurrenyIcon.transform, "Count", false);
        NumText.setNumber(_CurrenyNum, string.Empty);
        // The FISHING_SKILLS switch is read only once here, so InitButton never shows the button
        // while that switch is off, whatever flag it receives.
        _bVisible = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.FISHING_SKILLS, false);
        register(Event_GAME.SceneWillChange, SceneWillChange);
        register(Event_GAME.SceneEndChange, SceneEndChange);
    }

    private void SceneWillChange(int id, object param)
    {
        Pause();
    }

    private void SceneEndChange(int id, object param)
    {
        Resume();
    }

    protected void Update()
    {
        if (!_isCd)
        {
            return;
        }
        
        // Remaining time is the cooldown minus GlobalTool.timeOut of the start ticks. With a
        // cooldown of 5 and a timeOut of 2, the fill is 0.6. When it reaches zero, OnEnd fires
        // before StopCD resets the state.
        var time = _fCDTime - GlobalTool.timeOut(_Begintime);
        if (time <= 0)
        {
            _SkillCD.fillAmount = 0;
            if (!SystemObjectEx.IsNullOrDestroyed(OnEnd))
                OnEnd.Invoke();
            StopCD();
            return;
        }

        _SkillCD.fillAmount = time / _fCDTime;
    }

    public void InitButton(bool flag)
    {
        gameObject.SetActive(flag && _bVisible);
    }

    public void SetAvailable(bool flag)
    {
        _Btn.SetEnable(flag);
    }

    public void InitCD(float time)
    {
        if (time <= 0)
        {
            return;
        }
        // The time argument is divided by 1000, so InitCD(5000) sets a cooldown of 5. Zero or
        // negative times leave the current state untouched.
        _fCDTime = time / 1000;
        _SkillCD.fillAmount = 1;
        _Btn.interactable = false;
        _Begintime = DateTime.Now.Ticks;
        _isCd = true;
    }

    public void StopCD()
    {
        _isCd = false;
        _fCDTime = 0;
        _Begintime = 0;
        // If the button is paused when the cooldown ends, the fill stays full and the button stays
        // disabled until Resume runs.
        if (_isPause)
        {
            _SkillCD.fillAmount = 1;
        }
        else
        {
            _Btn.interactable = true;
        }
    }

    public void SetSkillNumer(uint count)
    {
        // A nonzero count shows the count and hides the currency icon. Zero hides the count and
        // shows the price icon instead.
        var flag = count != 0;
        _SkillNum.gameObject.SetActive(flag);
        _CurrenyIcon.gameObject.SetActive(!flag);
        NumText.setNumber(_SkillNum, count);
    }

    public void Pause()
    {
        _isPause = true;
        if (_isCd)
        {
            return;
        }
        _SkillCD.fillAmount = 1;
        _Btn.interactable = false;
    }

    public void Resume()
    {
        _isPause = false;
        if (_isCd)
        {
            return;
        }
        _Btn.interactable = true;
        _SkillCD.fillAmount = 0;
    }

    public void SetPrice(string atlas,string image, uint count)
    {
        ImageEx.setPic(_CurrenyIcon, atlas, image);
        NumText.setNumber(_CurrenyNum, count);
    }

    public void SetIcon(string atlas,string image)
    {
        if (SystemObjectEx.IsNullOrDestroyed(_btnIcon))
            return;
        ImageEx.setPic(_btnIcon, atlas, image);
    }
}
