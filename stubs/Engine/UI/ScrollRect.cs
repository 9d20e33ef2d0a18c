// Stand-in for UnityEngine.UI.ScrollRect (Unity UI 5.6): dragging moves the content inside the viewport
// with the elastic pull at the edges, the content springs back and glides on after a drag (inertia),
// and onValueChanged gets the normalized position in LateUpdate whenever the content or bounds moved.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Movement here is always elastic with inertia. Unity's ScrollRect can also be unrestricted or
    /// clamped and can turn inertia off. It also drives scrollbars and scrolls with the mouse
    /// wheel, and this stub does none of that.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        /// <summary>
        /// These are fixed here. In Unity, elasticity and decelerationRate are settable properties,
        /// and these two values are only their defaults.
        /// </summary>
        private const float Elasticity = 0.1f;
        private const float DecelerationRate = 0.135f;

        [SerializeField] private RectTransform m_Content;
        [SerializeField] private RectTransform m_Viewport;
        [SerializeField] private bool m_Horizontal = true;
        [SerializeField] private bool m_Vertical = true;
        [SerializeField] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        [NonSerialized] private Vector2 m_PointerStartLocalCursor, m_ContentStartPosition, m_Velocity, m_PrevPosition;
        [NonSerialized] private bool m_Dragging;
        [NonSerialized] private Vector2 m_ViewMin, m_ViewMax, m_ContentMin, m_ContentMax;
        [NonSerialized] private Vector2 m_PrevViewMin, m_PrevViewMax, m_PrevContentMin, m_PrevContentMax;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        private RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

        /// <summary>
        /// This is private and read-only here. Unity's normalizedPosition is public, and setting it
        /// moves the content.
        /// </summary>
        private Vector2 normalizedPosition { get { return new Vector2(NormalizedPosition(0), NormalizedPosition(1)); } }

        private float NormalizedPosition(int axis)
        {
            UpdateBounds();
            float contentSize = Get(m_ContentMax, axis) - Get(m_ContentMin, axis), viewSize = Get(m_ViewMax, axis) - Get(m_ViewMin, axis);
            if (contentSize <= viewSize) return Get(m_ViewMin, axis) > Get(m_ContentMin, axis) ? 1f : 0f;
            return (Get(m_ViewMin, axis) - Get(m_ContentMin, axis)) / (contentSize - viewSize);
        }

        private static float Get(Vector2 v, int axis) { return axis == 0 ? v.x : v.y; }
        private static Vector2 With(Vector2 v, int axis, float value) { if (axis == 0) v.x = value; else v.y = value; return v; }

        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateBounds();
            UpdatePrevData();
        }

        protected override void OnDisable()
        {
            m_Dragging = false;
            m_Velocity = Vector2.zero;
            base.OnDisable();
        }

        /// <summary>
        /// Unity clears the velocity when the pointer goes down, through OnInitializePotentialDrag.
        /// This stub has no such handler, so a drag that begins while the content is still gliding
        /// keeps that velocity. LateUpdate then blends it toward the drag's speed instead of
        /// starting from zero.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            UpdateBounds();
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
            m_ContentStartPosition = m_Content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            m_Dragging = false;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out localCursor)) return;
            UpdateBounds();
            Vector2 position = m_ContentStartPosition + (localCursor - m_PointerStartLocalCursor);
            Vector2 offset = CalculateOffset(position - m_Content.anchoredPosition);
            position += offset;
            if (offset.x != 0f) position.x -= RubberDelta(offset.x, m_ViewMax.x - m_ViewMin.x);
            if (offset.y != 0f) position.y -= RubberDelta(offset.y, m_ViewMax.y - m_ViewMin.y);
            SetContentAnchoredPosition(position);
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position != m_Content.anchoredPosition)
            {
                m_Content.anchoredPosition = position;
                UpdateBounds();
            }
        }

        protected virtual void LateUpdate()
        {
            if (m_Content == null) return;
            UpdateBounds();
            float deltaTime = Time.unscaledDeltaTime;
            Vector2 offset = CalculateOffset(Vector2.zero);
            if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero))
            {
                Vector2 position = m_Content.anchoredPosition;
                for (int axis = 0; axis < 2; axis++)
                {
                    float v = Get(m_Velocity, axis);
                    if (Get(offset, axis) != 0f)
                    {
                        float current = Get(position, axis);
                        position = With(position, axis, SmoothDamp(current, current + Get(offset, axis), ref v, Elasticity, deltaTime));
                        if (Math.Abs(v) < 1f) v = 0f;
                    }
                    else
                    {
                        v *= (float)Math.Pow(DecelerationRate, deltaTime);
                        if (Math.Abs(v) < 1f) v = 0f;
                        position = With(position, axis, Get(position, axis) + v * deltaTime);
                    }
                    m_Velocity = With(m_Velocity, axis, v);
                }
                SetContentAnchoredPosition(position);
            }
            if (m_Dragging && deltaTime > 0f)
            {
                Vector2 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / deltaTime;
                float t = Mathf.Clamp01(deltaTime * 10f);
                m_Velocity = m_Velocity + (newVelocity - m_Velocity) * t;
            }
            if (m_ViewMin != m_PrevViewMin || m_ViewMax != m_PrevViewMax || m_ContentMin != m_PrevContentMin
                || m_ContentMax != m_PrevContentMax || m_Content.anchoredPosition != m_PrevPosition)
            {
                m_OnValueChanged.Invoke(normalizedPosition);
                UpdatePrevData();
            }
        }

        private void UpdatePrevData()
        {
            m_PrevPosition = m_Content == null ? Vector2.zero : m_Content.anchoredPosition;
            m_PrevViewMin = m_ViewMin; m_PrevViewMax = m_ViewMax;
            m_PrevContentMin = m_ContentMin; m_PrevContentMax = m_ContentMax;
        }

        // The viewport's rectangle and the content's, in the viewport's space; content smaller than the
        // viewport counts as the viewport's size, placed by the content's pivot.
        private void UpdateBounds()
        {
            Rect view = viewRect.rect;
            m_ViewMin = new Vector2(view.xMin, view.yMin);
            m_ViewMax = new Vector2(view.xMax, view.yMax);
            if (m_Content == null) { m_ContentMin = m_ContentMax = Vector2.zero; return; }
            Vector3[] corners = new Vector3[4];
            m_Content.GetWorldCorners(corners);
            Vector2 min = new Vector2(float.MaxValue, float.MaxValue), max = new Vector2(float.MinValue, float.MinValue);
            foreach (Vector3 corner in corners)
            {
                Vector3 p = viewRect.InverseTransformPoint(corner);
                min = new Vector2(Math.Min(min.x, p.x), Math.Min(min.y, p.y));
                max = new Vector2(Math.Max(max.x, p.x), Math.Max(max.y, p.y));
            }
            Vector2 pivot = m_Content.pivot;
            for (int axis = 0; axis < 2; axis++)
            {
                float excess = (Get(m_ViewMax, axis) - Get(m_ViewMin, axis)) - (Get(max, axis) - Get(min, axis));
                if (excess <= 0f) continue;
                min = With(min, axis, Get(min, axis) - excess * Get(pivot, axis));
                max = With(max, axis, Get(max, axis) + excess * (1f - Get(pivot, axis)));
            }
            m_ContentMin = min;
            m_ContentMax = max;
        }

        // How far the content, moved by delta, would have to move back to stay over the viewport.
        private Vector2 CalculateOffset(Vector2 delta)
        {
            Vector2 offset = Vector2.zero;
            Vector2 min = m_ContentMin, max = m_ContentMax;
            if (m_Horizontal)
            {
                min.x += delta.x; max.x += delta.x;
                if (min.x > m_ViewMin.x) offset.x = m_ViewMin.x - min.x;
                else if (max.x < m_ViewMax.x) offset.x = m_ViewMax.x - max.x;
            }
            if (m_Vertical)
            {
                min.y += delta.y; max.y += delta.y;
                if (max.y < m_ViewMax.y) offset.y = m_ViewMax.y - max.y;
                else if (min.y > m_ViewMin.y) offset.y = m_ViewMin.y - min.y;
            }
            return offset;
        }

        private static float RubberDelta(float overStretching, float viewSize)
        {
            return (1f - 1f / (Math.Abs(overStretching) * 0.55f / viewSize + 1f)) * viewSize * Math.Sign(overStretching);
        }

        private static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float deltaTime)
        {
            smoothTime = Math.Max(0.0001f, smoothTime);
            float omega = 2f / smoothTime;
            float x = omega * deltaTime;
            float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - target;
            float originalTo = target;
            target = current - change;
            float temp = (currentVelocity + omega * change) * deltaTime;
            currentVelocity = (currentVelocity - omega * temp) * exp;
            float output = target + (change + temp) * exp;
            if (originalTo - current > 0f == output > originalTo)
            {
                output = originalTo;
                currentVelocity = (output - originalTo) / deltaTime;
            }
            return output;
        }
    }
}
