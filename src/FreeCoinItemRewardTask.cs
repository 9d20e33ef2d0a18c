/*
 * Opens AccountPanel on click, but the inherited ShowModule returns false, so the entry hides
 * itself.
 */
using ValbeRo;
using QWData;
using UnityEngine;
using DG.Tweening;
public class FreeCoinItemRewardTask : FreeCoinItemBase
{
    protected override void OnClick()
    {
        WindowManager.CreateWindow<AccountPanel>();
    }
}
