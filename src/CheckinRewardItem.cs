/*
 * Holds the UI references for one check-in reward cell: a day label, an item icon, a particle
 * effect, a frame, a status text, three buttons, and the check-in day number.
 */
using QWData;
using ValbeRo;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

public class CheckinRewardItem : QWMonoBehaviour
{
    private QWText _txtCheckinDay;

    private Image _imgItemIcon;

    private UGUIParticle _ugFrank;

    private Image _imgFrame;

    private QWText _txtCheckinStatus;

    private Button _btnGet;

    private Button _btnGetOther;

    private QWButton _btnRepair;

    /// <summary>
    /// Check-in day this cell stands for; it is 1 until something assigns it.
    /// </summary>
    private uint _checkinDay = 1u;

    [DebuggerHidden]
    protected IEnumerator start()
    {
       return null;
    }

    private void OnDisable()
    {
    }

    private void ShowStatus()
    {
    }
}
