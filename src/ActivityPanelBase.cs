/*
 * Serves as a base for per-activity panels. The container assigns activityType, and activityInfo
 * looks up the matching ActivityInfo from DataActivity on first access and caches it.
 */
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ActivityPanelBase : QWMonoBehaviour
{
    #region Fields
    private ActivityInfo _activityInfo;
    #endregion

    #region Properties
    public ActivityType activityType { get; set; }
    protected ActivityInfo activityInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // No lookup happens while the type is Unkwon; once cached, the same object is returned
            // even if activityType changes afterwards.
            if (activityType != ActivityType.Unkwon &&
                _activityInfo.IsNullOrDestroyed())
            {
                _activityInfo = DataActivity.instance.GetActivity(activityType);
            }
            return _activityInfo;
        }
    }
    #endregion
}
