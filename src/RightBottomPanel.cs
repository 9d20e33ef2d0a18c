/*
 * A two-button confirmation panel. The inner window is hidden on awake. show sets the button
 * texts, stores an optional callback and opens the window. OK runs the callback then closes, while
 * Cancel only closes.
 */
using UnityEngine;

public class RightBottomPanel : QWMonoBehaviour
{
    private GameObject window;
    private QWButton btnOk;
    private QWButton btnCancel;
    private System.Action action;
    protected override void onAwake()
    {
        base.onAwake();
        btnOk = UITools.findChild<QWButton>(_transform, "window/Icon/btnOK", false);
        btnCancel = UITools.findChild<QWButton>(_transform, "window/Icon/btnCancel", false);
        window = _transform.Find("window").gameObject;
        window.SetActive(false);
        btnCancel.onClickFunc = onBtnCancelClicked;
        btnOk.onClickFunc = onBtnOkClicked;

    }
    
    public void show(string textOk, string textCancel, System.Action action=null)
    {
        btnOk.Text.text = textOk;
        window.SetActive(true);
        // Each show call replaces any earlier callback. With the null default, OK just closes the
        // window.
        this.action = action;
        btnCancel.Text.text = textCancel;
    }

    void onBtnOkClicked()
    {
        if (action != null)
            action();
        window.SetActive(false);
    }

    void onBtnCancelClicked()
    {
        window.SetActive(false);
    }
}
