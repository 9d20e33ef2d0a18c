// Stand-in for UnityEngine.UI.GridLayoutGroup, ContentSizeFitter and LayoutElement (Unity UI): the grid
// places its active children in rows of cells from the upper left (no padding or spacing, as many columns
// as fit its width) at each canvas update, and a content size fitter on it that fits the vertical to the
// preferred size sets its height to its rows; a layout element keeps its preferred height.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    [DisallowMultipleComponent]
    public class GridLayoutGroup : UIBehaviour
    {
        [SerializeField] private Vector2 m_CellSize = new Vector2(100f, 100f);

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }

        protected override void OnEnable() { base.OnEnable(); CanvasUpdateRegistry.Register(this); }
        protected override void OnDisable() { CanvasUpdateRegistry.Unregister(this); base.OnDisable(); }

        internal void SetLayout()
        {
            RectTransform rect = transform as RectTransform;
            if (rect == null) return;
            List<RectTransform> children = new List<RectTransform>();
            foreach (Transform t in rect.m_Children)
            {
                RectTransform child = t as RectTransform;
                if (child != null && child.m_GameObject.activeInHierarchy) children.Add(child);
            }
            int columns = m_CellSize.x <= 0f ? int.MaxValue : Math.Max(1, (int)Math.Floor((rect.rect.width + 0.001f) / m_CellSize.x));
            ContentSizeFitter fitter = m_GameObject.FindComponent(typeof(ContentSizeFitter)) as ContentSizeFitter;
            if (fitter != null && fitter.verticalFit == ContentSizeFitter.FitMode.PreferredSize)
                rect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, m_CellSize.y * (int)Math.Ceiling(children.Count / (double)columns));
            for (int i = 0; i < children.Count; i++)
            {
                RectTransform child = children[i];
                int column = i % columns, row = i / columns;
                Vector2 anchor = new Vector2(0f, 1f);
                if (child.anchorMin != anchor) child.anchorMin = anchor;
                if (child.anchorMax != anchor) child.anchorMax = anchor;
                if (child.sizeDelta != m_CellSize) child.sizeDelta = m_CellSize;
                Vector2 position = new Vector2(m_CellSize.x * column + m_CellSize.x * child.pivot.x,
                    -(m_CellSize.y * row + m_CellSize.y * (1f - child.pivot.y)));
                if (child.anchoredPosition != position) child.anchoredPosition = position;
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }

        [SerializeField] private FitMode m_VerticalFit = FitMode.Unconstrained;

        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; } }
    }

    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour
    {
        [SerializeField] private float m_PreferredHeight = -1f;

        public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
    }
}
