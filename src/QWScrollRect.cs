/*
 * A ScrollRect that calls PageUpFunc or PageDownFunc when the content is dragged past its starting
 * position by more than pageOffset. The baseline is the content position read the first time
 * transTrans is accessed, which OnBeginDrag does. OnDrag picks the axis, and the _haveUp/_haveDown
 * flags limit each callback to once until OnEndDrag clears them.
 */
using System.Runtime.CompilerServices;
using System;
using System.CodeDom;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class QWScrollRect : ScrollRect {
    /// <summary>
    /// 到顶后向上滑动的委托
    /// </summary>
    public System.Action PageUpFunc;
    /// <summary>
    /// 到底端后向下滑动的委托
    /// </summary>
    public System.Action PageDownFunc;

    private bool _haveUp;
    private bool _haveDown;

    private Vector2 _startPos;
    /// <summary>
    /// Write-only and 0 by default, so without it any movement past the baseline triggers.
    /// </summary>
    public float pageOffset{set{_space = value;}}
    private float _space;
    private RectTransform _transTrans;
    private RectTransform transTrans{get{
        if (_transTrans.IsNullOrDestroyed())
        {
            _transTrans = gameObject.GetComponent<RectTransform>();
            // Captured only when the cache is empty, so the baseline is the content position at
            // the first drag, not at each drag's start.
            _startPos = content.anchoredPosition;
        }
        return _transTrans;
    }}

    public override void OnEndDrag(PointerEventData eventData)
    {
        if (content.IsNullOrDestroyed())
        {
            return;
        }
        
        // Cleared so the next drag can fire again; if content is missing, this return leaves the
        // flags set.
        _haveUp = false;
        _haveDown = false;
        base.OnEndDrag(eventData);
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        if (content.IsNullOrDestroyed())
        {
            return;
        }
        if (transTrans.IsNullOrDestroyed())
        {
            return;
        }
        base.OnBeginDrag(eventData);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        //执行父方法
        base.OnDrag(eventData);

        Vector2 pos = content.anchoredPosition;
        // The axis is chosen by exact equality. If x is unchanged the drag is vertical; else if y
        // is unchanged it is horizontal; if both moved, nothing fires.
        if (_startPos.x == pos.x)
        {
            // With start y 0 and _space 50, this fires once pos.y drops below -50.
            if (pos.y + _space < _startPos.y)
            {
                if (!_haveUp && PageUpFunc != null)
                {
                    _haveUp = true;
                    PageUpFunc();
                }
            }
            else
            {
                // With start y 0, content height 1000 and this object's height 400, bottom is 600;
                // with _space 50 it fires once pos.y exceeds 650.
                float bottom = _startPos.y + content.sizeDelta.y - transTrans.sizeDelta.y;
                if (pos.y > bottom + _space && !_haveDown && PageDownFunc != null)
                {
                    _haveDown = true;
                    PageDownFunc();
                }
            }
        }
        else if (_startPos.y == pos.y)
        {
            // Like the vertical branch, this holds only for x above start plus _space, so only a
            // pull past the left edge takes the page-up branch.
            if (pos.x > _startPos.x + _space)
            {
                if (!_haveUp && PageUpFunc != null)
                {
                    _haveUp = true;
                    PageUpFunc();
                }
            }
            else
            {
                // With start x 0, this object's width 300 and content width 800, right is -500;
                // with _space 50 it fires once pos.x goes below -550.
                float right = _startPos.x + transTrans.sizeDelta.x - content.sizeDelta.x;
                if (pos.x < right - _space && !_haveDown && PageDownFunc != null)
                {
                    _haveDown = true;
                    PageDownFunc();
                }
            }
        }
    }
}
