// Stand-in for UnityEngine.UI.Selectable, Button, Toggle, ToggleGroup and Slider (Unity UI 5.6): the
// interactable flag (with the canvas groups above), the tint colours (ColorBlock's disabled colour), click handling, the slider's press and drag, and the
// value events, fired where Unity fires them; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's Selectable also handles selection, keyboard navigation and colour or sprite
    /// transitions. This one keeps only the interactable check and the target graphic.
    /// </summary>
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private Graphic m_TargetGraphic;
        [SerializeField] private ColorBlock m_Colors = ColorBlock.defaultColorBlock;

        public ColorBlock colors { get { return m_Colors; } set { m_Colors = value; } }
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        // On an object from a prefab or scene file, the image its file would have set is its own.
        public Image image
        {
            get
            {
                if (m_TargetGraphic == null && m_GameObject != null && m_GameObject.m_Placeholder) m_TargetGraphic = GetComponent<Image>();
                return m_TargetGraphic as Image;
            }
        }

        protected override void Awake()
        {
            if (m_TargetGraphic == null) m_TargetGraphic = m_GameObject.FindComponent(typeof(Graphic)) as Graphic;
        }

        // Interactable unless a canvas group on the object or above it forbids it.
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            // Every canvas group up to the root counts here. Unity stops at a group whose
            // ignoreParentGroups is set, so groups above that one do not block interaction there.
            for (Transform t = transform; t != null; t = t.m_Parent)
                foreach (CanvasGroup g in t.m_GameObject.GetComponents<CanvasGroup>())
                    if (!g.interactable) return false;
            return true;
        }

        // The pointer state only tints the target graphic in Unity; nothing is drawn here, but the
        // selectable takes these events so that they do not reach the objects above it.
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
    }

    // The tint of a selectable's states; Unity's default disabled tint is (200, 200, 200, 128).
    [Serializable]
    public struct ColorBlock
    {
        /// <summary>
        /// Only the disabled colour is kept here. Unity's ColorBlock also has normal, highlighted
        /// and pressed colours, a colour multiplier and a fade duration.
        /// </summary>
        public Color disabledColor;

        public static ColorBlock defaultColorBlock { get { return new ColorBlock { disabledColor = new Color32(200, 200, 200, 128) }; } }
    }

    /// <summary>
    /// Only a left click fires onClick here. Unity's Button also fires it on a submit event from
    /// the keyboard or a controller.
    /// </summary>
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        private void Press()
        {
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            Press();
        }
    }

    /// <summary>
    /// Unity's Toggle also answers submit events and fades its checkmark graphic in or out. Here a
    /// change only updates the group and fires onValueChanged.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] private ToggleGroup m_Group;
        [SerializeField] private bool m_IsOn;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public ToggleGroup group { get { return m_Group; } set { m_Group = value; SetToggleGroup(m_Group, true); } }

        protected override void OnEnable() { base.OnEnable(); SetToggleGroup(m_Group, false); }
        protected override void OnDisable() { SetToggleGroup(null, false); base.OnDisable(); }

        private void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            ToggleGroup oldGroup = m_Group;
            if (m_Group != null) m_Group.UnregisterToggle(this);
            if (setMemberValue) m_Group = newGroup;
            if (newGroup != null && IsActive()) newGroup.RegisterToggle(this);
            if (newGroup != null && newGroup != oldGroup && isOn && IsActive()) newGroup.NotifyToggleOn(this);
        }

        public bool isOn { get { return m_IsOn; } set { Set(value, true); } }

        private void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
            }
            if (sendCallback) onValueChanged.Invoke(m_IsOn);
        }

        private void InternalToggle()
        {
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            InternalToggle();
        }
    }

    [DisallowMultipleComponent]
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] private bool m_AllowSwitchOff;
        [NonSerialized] private readonly List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

        private void ValidateToggleIsInGroup(Toggle toggle)
        {
            if (toggle == null || !m_Toggles.Contains(toggle))
                throw new ArgumentException(string.Format("Toggle {0} is not part of ToggleGroup {1}", toggle, this));
        }

        // Turns every other toggle of the group off.
        public void NotifyToggleOn(Toggle toggle)
        {
            ValidateToggleIsInGroup(toggle);
            for (int i = 0; i < m_Toggles.Count; i++)
            {
                if (m_Toggles[i] == toggle) continue;
                m_Toggles[i].isOn = false;
            }
        }

        public void UnregisterToggle(Toggle toggle) { if (m_Toggles.Contains(toggle)) m_Toggles.Remove(toggle); }
        public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
        public bool AnyTogglesOn() { return m_Toggles.Find(x => x.isOn) != null; }
        public IEnumerable<Toggle> ActiveToggles() { return m_Toggles.Where(x => x.isOn); }

        public void SetAllTogglesOff()
        {
            bool oldAllowSwitchOff = m_AllowSwitchOff;
            m_AllowSwitchOff = true;
            for (int i = 0; i < m_Toggles.Count; i++) m_Toggles[i].isOn = false;
            m_AllowSwitchOff = oldAllowSwitchOff;
        }
    }

    /// <summary>
    /// This slider always runs left to right along x, with no handle and no rounding. Unity's
    /// Slider can run in other directions, round to whole numbers and expose minValue as a
    /// property.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Slider : Selectable, IDragHandler
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }

        [SerializeField] private RectTransform m_FillRect;
        [SerializeField] private float m_MinValue;
        [SerializeField] private float m_MaxValue = 1f;
        [SerializeField] protected float m_Value;
        [SerializeField] private SliderEvent m_OnValueChanged = new SliderEvent();

        // On an object from a prefab or scene file, the fill its file would have set is "Fill Area/Fill".
        public RectTransform fillRect
        {
            get
            {
                if (m_FillRect == null && m_GameObject != null && m_GameObject.m_Placeholder)
                {
                    m_FillRect = transform.Find("Fill Area/Fill") as RectTransform;
                    UpdateVisuals();
                }
                return m_FillRect;
            }
            set { m_FillRect = value; UpdateVisuals(); }
        }
        public float maxValue { get { return m_MaxValue; } set { if (m_MaxValue == value) return; m_MaxValue = value; Set(m_Value, true); UpdateVisuals(); } }
        public virtual float value { get { return m_Value; } set { Set(value, true); } }
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        private float normalizedValue
        {
            get { return Math.Abs(m_MaxValue - m_MinValue) < 1E-06f ? 0f : Mathf.Clamp01((m_Value - m_MinValue) / (m_MaxValue - m_MinValue)); }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Set(m_Value, false);
            UpdateVisuals();
        }

        // A press (off the handle: none is drawn here) and a drag put the value where the pointer is
        // along the fill's area, as Unity's horizontal slider does.
        public override void OnPointerDown(PointerEventData eventData)
        {
            if (!MayDrag(eventData)) return;
            base.OnPointerDown(eventData);
            UpdateDrag(eventData);
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!MayDrag(eventData)) return;
            UpdateDrag(eventData);
        }

        private bool MayDrag(PointerEventData eventData)
        {
            return IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left;
        }

        private void UpdateDrag(PointerEventData eventData)
        {
            RectTransform clickRect = fillRect == null ? null : fillRect.parent as RectTransform;
            Vector2 localCursor;
            if (clickRect == null || clickRect.rect.width <= 0f
                || !RectTransformUtility.ScreenPointToLocalPointInRectangle(clickRect, eventData.position, eventData.pressEventCamera, out localCursor)) return;
            value = m_MinValue + (m_MaxValue - m_MinValue) * Mathf.Clamp01((localCursor.x - clickRect.rect.x) / clickRect.rect.width);
        }

        protected virtual void Set(float input, bool sendCallback)
        {
            float newValue = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_Value == newValue) return;
            m_Value = newValue;
            UpdateVisuals();
            if (sendCallback) m_OnValueChanged.Invoke(newValue);
        }

        // The fill stretches from the left edge to the value.
        private void UpdateVisuals()
        {
            // Unity sets fillAmount instead of the anchors when the fill is an Image of the Filled
            // type. Here the anchors are always used.
            if (m_FillRect == null) return;
            m_FillRect.anchorMin = Vector2.zero;
            m_FillRect.anchorMax = new Vector2(normalizedValue, 1f);
        }
    }
}
