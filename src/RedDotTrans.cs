/*
 * Marks where a red dot attaches. Awake keeps an anchor set in the inspector, or else looks up a
 * child named "RedDot", then the first child. OnDrawGizmos draws a red sphere at the anchor in the
 * scene view.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// 红点位置锚点 需要使红点显示的地方上标记组件即可
/// </summary>
public class RedDotTrans : QWMonoBehaviour
{
    /// <summary>
    /// 保存红点组件的transform 
    /// 可序列化为了方便调试
    /// </summary>
    public Transform redDotTrans;
    public RedDotTrans()
    { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void Awake()
    {
        if (redDotTrans.IsNullOrDestroyed())
        {
            redDotTrans = _transform.Find("RedDot");
            // With no children the anchor stays null, so RedDotRecver.CreateDot parents the dot on
            // its own node instead.
            if (redDotTrans.IsNullOrDestroyed() && _transform.childCount > 0)
            {
                redDotTrans = _transform.GetChild(0);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnDrawGizmos()
    {
        if (_transform.childCount > 0)
        {
            if (redDotTrans.IsNullOrDestroyed())
            {
                redDotTrans = _transform.GetChild(0);
            }
        }
        if (redDotTrans != null)
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(redDotTrans.position, 0.1f);
        }
    }
}
