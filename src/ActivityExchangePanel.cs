/*
 * On Awake, binds the BtnExchange child to a handler that opens MysteryShopWindow through
 * WindowManager.
 */
using DG.Tweening;
using QWData;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 点击兑换入口
/// </summary>

public class ActivityExchangePanel : QWMonoBehaviour
{
    /// <summary>
    /// 活动兑换按钮
    /// </summary>
    private QWButton _btnExchange;

    private void Awake()
    {
        QWButton.initButton(_transform, "BtnExchange", showExchangeWindow);
    }

    private void showExchangeWindow()
    {
        WindowManager.CreateWindow<MysteryShopWindow>();
    }
}
