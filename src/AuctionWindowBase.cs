/*
 * Forwards Unity's Awake, Start, OnEnable and OnDisable messages to the onAwake, onStart, onShow
 * and onHide hooks, which are empty here, so subclasses override the hooks rather than Unity's
 * messages.
 */
using UnityEngine;
using DG.Tweening;
using ValbeRo;
using QWData;

public class AuctionWindowBase : QWMonoBehaviour
{
    private void Awake()
    {
        onAwake();
    }

    protected override void onAwake()
    {
    }

    private void Start()
    {
        onStart();
    }

    protected override void onStart()
    {
    }

    private void OnEnable()
    {
        onShow();
    }

    protected virtual void onShow()
    {
    }

    private void OnDisable()
    {
        onHide();
    }

    protected virtual void onHide()
    {
    }
}
