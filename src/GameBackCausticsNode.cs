/*
 * Caches the Animator of each direct child at awake, so ControlAnimator can switch all of them on
 * or off together; children added later are not included.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameBackCausticsNode : QWMonoBehaviour
{
    private List<Animator> _animList;

    protected override void onAwake()
    {
        _animList = new List<Animator>();
        int cnt = transform.childCount;
        for (int i = 0; i < cnt; ++i) _animList.Add(transform.GetChild(i).GetComponent<Animator>());
    }

    public void ControlAnimator(bool flag)
    {
        int cnt = _animList.Count;
        for (int i = 0; i < cnt; ++i) _animList[i].enabled = flag;
    }
}
