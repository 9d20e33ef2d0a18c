/*
 * On Start, moves this object onto a chosen sorting layer: a positive uiOrder makes a Canvas
 * override sorting with that order, and a positive order retargets every Renderer below it. The
 * value of order only enables the renderer step and is never assigned.
 */
using Beebyte.Obfuscator;
using UnityEngine;

/// <summary>
/// 设置GameUI的显示深度
/// </summary>
public class UIDepth : MonoBehaviour
{
    /// <summary>
    /// SortLayer列表
    /// </summary>
    [SkipRename]
    public enum SortingLayerName
    {
        /// <summary>
        /// Members after fish_body count on from 2, so UIEffect is 9.
        /// </summary>
        [System.ComponentModel.Description("Default")]
        Default = 0,
        [System.ComponentModel.Description("fish_back")]
        fish_back = 1,
        [System.ComponentModel.Description("fish_body")]
        fish_body = 2,
        [System.ComponentModel.Description("fish_front")]
        fish_front,
        [System.ComponentModel.Description("fishEffect")]
        fishEffect,
        [System.ComponentModel.Description("Effect")]
        Effect,
        [System.ComponentModel.Description("GameUI")]
        GameUI,
        [System.ComponentModel.Description("GameEffect")]
        GameEffect,
        [System.ComponentModel.Description("UI")]
        UI,
        [System.ComponentModel.Description("UIEffect")]
        UIEffect
    }

    /// <summary>
    /// 设置Layer的名字
    /// </summary>
    public SortingLayerName sortLayerNameKey;

    /// <summary>
    /// 设置在SortLayer的显示顺序
    /// </summary>
    public int uiOrder;

    /// <summary>
    /// 设置Bg中Effect的顺序
    /// </summary>
    public int order; 

    void Start()
    {
        if (uiOrder > 0)
        {
            Canvas cas = GetComponent<Canvas>();
            if (cas == null)
            {
                // Reusing an existing Canvas keeps its other settings.
                cas = gameObject.AddComponent<Canvas>();
            }
            // Without overrideSorting, a nested Canvas takes its parent's sorting, so the layer
            // and order set below would be ignored.
            cas.overrideSorting = true;
            // Default (0) keeps the current layer, while GameUI (6) passes.
            if ((int)sortLayerNameKey > 0)
            {
                cas.sortingLayerName = GlobalTool.GetDescription(sortLayerNameKey);
            }
            cas.sortingOrder = uiOrder;
        }
        if (order > 0)
        {
            // The array includes this object's own Renderer and skips inactive children.
            Renderer[] renderList = GetComponentsInChildren<Renderer>();
            int childList = renderList.Length;
            for (int i = 0; i < childList; i++)
            {
                Renderer tRender = renderList[i];
                if ((int)sortLayerNameKey > 0)
                {
                    tRender.sortingLayerName = GlobalTool.GetDescription(sortLayerNameKey);
                }
            }
        }
    }
}
