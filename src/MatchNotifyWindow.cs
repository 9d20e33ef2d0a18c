/*
 * Match format notice window that closes itself two seconds after it is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using FishStructs;
using QWData;
using ValbeRo;

//赛制提醒界面
public class MatchNotifyWindow : WindowBase
{
    protected override void onAwake()
    {
        base.onAwake();
    }

    protected override void onShow()
    {
        base.onShow();
        // Invoke finds the method by its string name, so renaming onhide would stop the timed
        // close.
        Invoke("onhide", 2f);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void onhide()
    {
        clickClose();
    }

}
