/*
 * A tip that shows while its object is pressed and hides on release. It loads its prefab from a
 * custom path and sizes the frame to the text, capping the width at 400 rather than the base 800.
 */
using System;
using ValbeRo;
using UnityEngine;
using UnityEngine.EventSystems;

public class TipItemCustom : TipItemBase
{

    void Start()
    {
        itemPath = "UIItem/TipsItemCustom";
        EventTriggerListener.Get(_gameObject).onUp = OnPointerUpHide;
        EventTriggerListener.Get(_gameObject).onDown = OnPointerDownShow;
    }

    public override void Show()
    {
        if (SystemObjectEx.IsNullOrDestroyed(_tipObj))
        {
            createItem();
        }

        // Spaces become commas before measuring, so the preferred sizes reflect the replaced text.
        _txtMsg.text = _txtMsg.text.Replace(" ", ",");
        float txtHeight = _txtMsg.preferredHeight;

        //自定义tip宽窄要求
        Vector2 backSize = new Vector2(Mathf.Min(_txtMsg.preferredWidth + 40, 400), txtHeight + 20); 
        // For example, a preferred width of 500 gives 540, which is capped to 400.
        _textBackTrans.sizeDelta = backSize;     

        _tipObj.SetActive(true);
    }

    private void OnPointerUpHide(UnityEngine.GameObject go)
    {
        Hide();
    }

    private void OnPointerDownShow(UnityEngine.GameObject go)
    {
        Show();
    }
}
