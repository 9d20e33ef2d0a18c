/*
 * A scroll rect that invokes the optional DragEnd callback before the base end-of-drag handling
 * runs.
 */
using System;
using UnityEngine.EventSystems;

public class MsgbrdRect : QWScrollRect {

    public Action DragEnd;

    public override void OnEndDrag(PointerEventData eventData)
    {
        if (DragEnd != null)
        {
            DragEnd();
        }

        base.OnEndDrag(eventData);
    }
}
