/*
 * Presents a two-page window with activity and bulletin tabs. onAwake finds both toggles and both
 * pages and hides both pages. onStart then shows exactly one page. When the activity switch is
 * off, the activity toggle is hidden and the bulletin page opens. Data of -1 opens the bulletin
 * with the type set to Unkwon. Any other value opens the activity page focused on that type.
 * Closing clears DataActivity, and releasing clears the activity-button red dot if it is shown.
 */
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ActivityWindow_V2 : WindowBase
{
    #region Fields
    private Toggle _toggleActivity;
    private Toggle _toggleBulletin;

    private ActivityPanel _activityPanel;

    private GameObject _goActivity;
    private GameObject _goBulletin;

    #endregion

    #region Methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        base.onAwake();

        _toggleActivity = _window.Find("ToggleGroup/ToggActivity").GetComponent<Toggle>();
        _toggleBulletin = _window.Find("ToggleGroup/ToggBulletin").GetComponent<Toggle>();

        _activityPanel = _window.FindChild<ActivityPanel>("Activity");

        _goActivity = _window.FindChild("Activity").gameObject;
        _goBulletin = _window.FindChild("Bulletin").gameObject;

        // Both pages start hidden; by Unity's rules, ActivityPanel's Start, and with it the list
        // request, waits until the activity page is first activated.
        _goActivity.SetActive(false);
        _goBulletin.SetActive(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onStart()
    {
        // Without window data the index stays 0.
        var index = 0;
        if (!_data.IsNullOrDestroyed())
        {
            index = (int)_data;
        }

        // When this check fails, the activity toggle is hidden, which leaves only the bulletin
        // page reachable from here.
        if (QWData.DataSwitch.instance.SwitchFlag(SwitchDefine.ACTIVIRY_BUTTON, false) == false)
        {
            _toggleActivity.gameObject.SetActive(false);

            SwitchNotice();
        }
        else if (index == -1)
        {
            // -1 opens the bulletin page with no activity type chosen.
            _activityPanel.activityType = ActivityType.Unkwon;
            SwitchNotice();
        }
        else
        {
            // Unkwon is given to getEnumValue as the fallback value.
            _activityPanel.activityType = GlobalTool.getEnumValue<ActivityType>(index, ActivityType.Unkwon);
            ShowActivity();
        }

        base.onStart();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SwitchNotice()
    {
        _toggleBulletin.isOn = true;

        _goActivity.SetActive(false);
        _goBulletin.SetActive(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowActivity()
    {
        _toggleActivity.isOn = true;
        // The first activation here runs ActivityPanel's Start, which requests the activity list.
        _goActivity.SetActive(true);
        _goBulletin.SetActive(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onClose()
    {
        base.onClose();
        DataActivity.instance.clear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onRelease()
    {
        base.onRelease();

        // The red dot event and the status request are sent only when the item exists and is
        // currently shown; the request arguments are passed as given.
        var redDotItem_ = RedDotManager.instance.GetDataItem(RedDotType.ActivityButton, RedDotGroup.Activity);
        if (redDotItem_ != null)
        {
            if (redDotItem_.show)
            {
                RedDotManager.instance.SendEvent(RedDotType.ActivityButton, false, 0, RedDotGroup.Activity);
                RedDotManager.instance.ReqSetRedDotStatus(2, 101, 0, 0);
            }
        }
    }
    #endregion
}
