/*
 * Builds a collapsible side button panel: onAwake finds the Settings, Recharge, Help, exit and
 * toggle buttons under the Container child and binds each to a handler. The toggle button flips
 * _bIsShow through the virtual show, which here drives the Container's Animator "Hide" parameter.
 * The other buttons open windows or leave the game scene, and moveTo offers a tweened alternative
 * for subclasses.
 */
using UnityEngine;
using ValbeRo;
using DG.Tweening;

/// <summary>
/// 右侧按钮，显示隐藏动画部分
/// </summary>
public class BtnListPanel : QWMonoBehaviour
{
    protected QWButton _btnShow;
    protected GameObject _container;
    protected QWButton _btnQuit;
    protected QWButton _btnSettings;
    protected QWButton _btnRecharge;
    protected QWButton _btnHelp;
    private Animator _animator;
    private bool _bIsShow = false;

    protected override void onAwake()
    {
        base.onAwake();

        // All paths below are relative to this panel, so Container is expected to hold Settings,
        // Recharge, Help, BtnExit and Button.
        _container = transform.FindChild("Container").gameObject;

        _btnSettings = UITools.findChild<QWButton>(this.transform, "Container/Settings", false);
        _btnSettings.onClickFunc = new System.Action(onBtnSettingsClick);

        _btnRecharge = UITools.findChild<QWButton>(this.transform, "Container/Recharge", false);
        _btnRecharge.onClickFunc = new System.Action(onBtnRechargeClick);

        _btnHelp = UITools.findChild<QWButton>(this.transform, "Container/Help", false);
        _btnHelp.onClickFunc = new System.Action(onBtnHelpClick);

        _btnQuit = UITools.findChild<QWButton>(this.transform, "Container/BtnExit", false);
        _btnQuit.onClickFunc = new System.Action(onExit);

        _btnShow = UITools.findChild<QWButton>(this.transform, "Container/Button", false);
        _btnShow.onClickFunc = new System.Action(onBtnShowClick);

        // The Animator sits on the Container itself, so show animates the whole button group.
        _animator = UITools.findChild<Animator>(this.transform, "Container", false);
    }

    protected void onBtnShowClick()
    {
        show(!_bIsShow);
    }

    protected void onBtnSettingsClick()
    {
        WindowManager.CreateWindow<SettingWindow>(false, true, true);
    }

    public void onBtnRechargeClick()
    {
        WindowManager.CreateWindow<MallWindow>(false, true, true);
    }

    public void onBtnHelpClick()
    {
        WindowManager.CreateWindow<HelpWindow>(false, true, true);
    }

    /// <summary>
    /// Reads the Container's active state, which can differ from _bIsShow because show only changes
    /// the animator.
    /// </summary>
    bool isShow()
    {
        return _container.activeInHierarchy;
    }

    protected virtual void show(bool isShow)
    {
        _bIsShow = isShow;

        // Hide is the inverse, so show(true) sets Hide to false.
        _animator.SetBool("Hide", !isShow);
    }

    protected void onExit()
    {
        // Exit is skipped quietly when no GameController exists.
        if (GameController.instance != null)
        {
            GameController.instance.exitGameScene(true);
        }
    }

    protected virtual void moveTo(bool isShow)
    {
        // Shown slides to local X 530 and hidden to 610, 80 units further; Container is
        // deactivated only after the 0.3 s tween completes, so a hiding panel stays visible while
        // it moves.
        var width = 530;
        if (!isShow)
        {
            width = 610;
        }
        float endPos = width;

        Sequence seq = DOTween.Sequence();
        seq.Append(gameObject.transform.DOLocalMoveX(endPos, 0.3f));
        seq.OnComplete(() => { _container.SetActive(isShow); });
    }
}
