/*
 * Shows or hides a help window and downloads its content image from the given URL each time it is
 * shown; the window's close button hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class HappyWealthHelp : QWMonoBehaviour{

    GameObject          Window;
    Image               Content;

    void Awake() {
        Window          = transform.FindChild("window").gameObject;
        QWButton.initButton(Window.transform, "btnClose", ()=> { Show(false); }, true);
        Content          = UITools.findChild<Image>(Window.transform, "Content", false);
    }

    /// <summary>
    /// 显示和隐藏
    /// </summary>
    /// <param name="isShow"></param>
    public void Show(bool isShow, string Url = "") {
        // Hiding the window does not clear the image that was downloaded earlier.
        Window.SetActive(isShow);
        if (isShow) {
            ValbeRo.ManagerBase<ValbeRo.CdnFileManager, ValbeRo.ICdnFileManager>.instance.DownImage(Content, Url, true);
        }
    }
}
