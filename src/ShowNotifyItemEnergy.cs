/*
 * Extends the notice item with a second text child, TextLight, which init sets to the same
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowNotifyItemEnergy : ShowNotifyItem
{
    Text textLight;
    protected override void onAwake()
    {
        base.onAwake();
        textLight = UITools.findChild<Text>(transform, "TextLight", false);
    }
    protected override void init(string msg)
    {
        base.init(msg);
        textLight.text = msg;
    }
}
