/*
 * Variant panel that replaces the animator toggle with direct activation of the Container and
 * rotates an Arrow under the show button by 180 degrees about z on each show call.
 */
using UnityEngine;

public class BtnListPanel_GalvaLix : BtnListPanel
{
    private QWButton _btnExit;
    private GameObject _goArrow;

    protected override void onAwake()
    {
        base.onAwake();

        // Rebinds the base's BtnExit so clicks run this class's onExit instead.
        _btnExit = UITools.findChild<QWButton>(this.transform, "Container/BtnExit", false);
        _btnExit.onClickFunc = new System.Action(onExit);

        _goArrow = _btnShow.transform.FindChild("Arrow").gameObject;
    }

    void onExit()
    {
        if (GameController.instance != null)
        {
            GameController.instance.exitGameScene(true);
        }
    }

    protected override void moveTo(bool isShow)
    {
        _container.SetActive(isShow);
    }

    protected override void show(bool isShow)
    {
        _goArrow.transform.Rotate(0, 0, 180);
        moveTo(isShow);
    }
}
