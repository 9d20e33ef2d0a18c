// Stand-in for UnityEngine.Canvas and CanvasGroup (Unity UI): a canvas's sorting state, and a group's alpha
// and the interaction and raycast flags that the selectables and graphics below it obey.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        [SerializeField] private bool m_OverrideSorting;
        [SerializeField] private string m_SortingLayerName = "Default";
        [SerializeField] private int m_SortingOrder;

        public bool overrideSorting { get { return m_OverrideSorting; } set { m_OverrideSorting = value; } }
        public string sortingLayerName { get { return m_SortingLayerName; } set { m_SortingLayerName = value ?? "Default"; } }
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }

        // The nearest enabled canvas at or above t, or null.
        internal static Canvas Of(Transform t)
        {
            for (; t != null; t = t.m_Parent)
                foreach (Component c in t.m_GameObject.GetComponents(typeof(Canvas)))
                    if (((Canvas)c).isActiveAndEnabled) return (Canvas)c;
            return null;
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] private float m_Alpha = 1f;
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private bool m_BlocksRaycasts = true;

        public float alpha { get { return m_Alpha; } set { m_Alpha = value; } }
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public bool blocksRaycasts { get { return m_BlocksRaycasts; } set { m_BlocksRaycasts = value; } }
    }
}
