/*
 * Activity entry panel: on Start it wires the BtnGo button to open the HappyWealthPanel window,
 * and fills both the button label and the content text from language entry 151013.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivityHappyWealthPanel : ActivityPanelBase
{
    QWButton BtnGo;

    void Start()
    {
        BtnGo = QWButton.initButton(transform, "BtnGo", () =>
           {
               WindowManager.CreateWindow<HappyWealthPanel>(false, true, true, null);
           }, true);
        UITools.findChild<Text>(BtnGo.transform, "QWText", false).text = ValbeRo.LanguageManager.getValue(151013);

        UITools.findChild<Text>(transform, "Viewport/Container/ContentText", false).text = ValbeRo.LanguageManager.getValue(151013);
    }
}
