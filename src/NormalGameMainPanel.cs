/*
 * Adds the torpedo list to the game main panel. Awake attaches a GameTorpedoListPanel and shows
 * the torpedo buttons only when the TORPEDO switch is on. Start fills the list from DataProps and
 * then hides it. The open button toggles the list, and the torpedo button closes the list before
 * opening TorpedoWindow.
 */
using UnityEngine;
using QWData;
/// <summary>
/// 普通渔场功能
/// </summary>
public class NormalGameMainPanel : BaseGameMainPanel
{
    //保存所有鱼雷list的go
    private GameObject _goTorpedoList;

    //鱼雷列表开关按钮arrow
    private Transform _transformBtnTorpedoOpenArrow;

    private GameTorpedoListPanel _gameTorpedoListPanel;

    protected override void onAwake()
    {
        base.onAwake();
        _goTorpedoList = _transform.FindChild("BtnListTorpedo/TorpedoList").gameObject;
        _gameTorpedoListPanel = _goTorpedoList.AddComponent<GameTorpedoListPanel>();

        _torpedoTrans.gameObject.SetActive(true);

        _btnTorpedoOpen.onClickFunc = OnBtnTorpedoOpenClicked;
        _btnTorpedo.onClickFunc = OnBtnTorpedoClicked;
        bool switchFlag = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TORPEDO);
        _btnTorpedoOpen.gameObject.SetActive(switchFlag);
        _btnTorpedo.gameObject.SetActive(switchFlag);
        _transformBtnTorpedoOpenArrow = _btnTorpedoOpen.transform.FindChild("Arrow");
    }

    protected override void onStart()
    {
        base.onStart();
        var propsList = DataModule<DataProps>.instance.GameTorpedoList;
        _gameTorpedoListPanel.SetTorpedoList(propsList);
        _goTorpedoList.SetActive(false);
    }

    private void ShowTorpedoList(bool visible)
    {
        // The arrow turns half a turn on each call instead of being set to a fixed angle. Callers
        // therefore call this only when visibility actually flips, which keeps the arrow in step
        // with the list.
        _transformBtnTorpedoOpenArrow.Rotate(0,0,180);
        _goTorpedoList.SetActive(visible);
    }

    private void OnBtnTorpedoOpenClicked()
    {
        bool visible = _goTorpedoList.activeInHierarchy;
        ShowTorpedoList(!visible);
    }

    private void OnBtnTorpedoClicked()
    {
        if (_goTorpedoList.activeInHierarchy)
        {
            ShowTorpedoList(false);
        }
        WindowManager.CreateWindow<TorpedoWindow>();
    }
}
