// Stand-in for UnityEngine.UI.Graphic, UIVertex, VertexHelper and GraphicRaycaster (Unity UI): a graphic
// keeps its colour and raycast flag and rebuilds its mesh (OnPopulateMesh, then the mesh effects) once a
// frame when it is dirty or its rectangle changed size, as the canvas update does; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }

    public class VertexHelper : IDisposable
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();

        public int currentVertCount { get { return m_Verts.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }

        public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }
        public void AddVert(UIVertex v) { m_Verts.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }
        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = currentVertCount;
            for (int i = 0; i < 4; i++) AddVert(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = currentVertCount;
            for (int i = 0; i < verts.Count; i++) { m_Verts.Add(verts[i]); m_Indices.Add(start + i); }
        }
        // One vertex per index, three per triangle.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_Indices) stream.Add(m_Verts[i]);
        }
        public void Dispose() { Clear(); }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;
        [NonSerialized] private bool m_VertsDirty;
        [NonSerialized] private Vector2 m_BuiltSize, m_BuiltPivot;

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color.r == value.r && m_Color.g == value.g && m_Color.b == value.b && m_Color.a == value.a) return;
                m_Color = value;
                SetVerticesDirty();
            }
        }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        internal Canvas canvas { get { return Canvas.Of(transform); } }

        public virtual void SetVerticesDirty()
        {
            if (!IsActive()) return;
            m_VertsDirty = true;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            CanvasUpdateRegistry.Register(this);
            SetVerticesDirty();
        }
        protected override void OnDisable()
        {
            CanvasUpdateRegistry.Unregister(this);
            base.OnDisable();
        }

        internal bool NeedsRebuild()
        {
            if (m_VertsDirty) return true;
            RectTransform rt = rectTransform;
            return rt != null && (rt.sizeDelta != m_BuiltSize || rt.pivot != m_BuiltPivot);
        }

        internal void Rebuild(VertexHelper vh)
        {
            m_VertsDirty = false;
            RectTransform rt = rectTransform;
            if (rt == null) return;
            m_BuiltSize = rt.sizeDelta;
            m_BuiltPivot = rt.pivot;
            vh.Clear();
            if (rt.rect.width >= 0f && rt.rect.height >= 0f) OnPopulateMesh(vh);
            foreach (BaseMeshEffect effect in GetComponents<BaseMeshEffect>()) effect.ModifyMesh(vh);
        }

        // A quad over the rectangle.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform.rect;
            vh.Clear();
            vh.AddVert(new UIVertex { position = new Vector3(r.xMin, r.yMin, 0f), color = color });
            vh.AddVert(new UIVertex { position = new Vector3(r.xMin, r.yMax, 0f), color = color });
            vh.AddVert(new UIVertex { position = new Vector3(r.xMax, r.yMax, 0f), color = color });
            vh.AddVert(new UIVertex { position = new Vector3(r.xMax, r.yMin, 0f), color = color });
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        // Whether a raycast that hit the rectangle stops here: not when a canvas group above blocks none.
        internal virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled) return false;
            // Only canvas groups and override-sorting canvases count here; Unity's walk also asks
            // every other raycast filter on the way, such as an image's alpha test, and stops
            // heeding parent groups above one that ignores them.
            for (Transform t = transform; t != null; t = t.m_Parent)
            {
                foreach (Component c in t.m_GameObject.GetComponents(typeof(CanvasGroup)))
                    if (((CanvasGroup)c).enabled && !((CanvasGroup)c).blocksRaycasts) return false;
                foreach (Component c in t.m_GameObject.GetComponents(typeof(Canvas)))
                    if (((Canvas)c).isActiveAndEnabled && ((Canvas)c).overrideSorting) return true;
            }
            return true;
        }
    }

    // The canvas update: each frame after Update, layout groups place their children, then dirty graphics
    // rebuild their meshes.
    internal static class CanvasUpdateRegistry
    {
        private static readonly List<Graphic> s_Graphics = new List<Graphic>();
        private static readonly List<GridLayoutGroup> s_Layouts = new List<GridLayoutGroup>();
        private static readonly VertexHelper s_VertexHelper = new VertexHelper();
        private static bool s_Hooked;

        private static void Hook()
        {
            if (s_Hooked) return;
            s_Hooked = true;
            Runtime.AddUpdateHook(PerformUpdate);
        }

        internal static IEnumerable<Graphic> Graphics { get { return s_Graphics.ToArray(); } }

        internal static void Register(Graphic g) { Hook(); if (!s_Graphics.Contains(g)) s_Graphics.Add(g); }
        internal static void Unregister(Graphic g) { s_Graphics.Remove(g); }
        internal static void Register(GridLayoutGroup l) { Hook(); if (!s_Layouts.Contains(l)) s_Layouts.Add(l); }
        internal static void Unregister(GridLayoutGroup l) { s_Layouts.Remove(l); }

        /// <summary>
        /// Every active grid lays out again and every graphic is checked each frame here; Unity's
        /// registry rebuilds only the layouts and graphics queued as dirty, just before the
        /// canvases render.
        /// </summary>
        private static void PerformUpdate()
        {
            foreach (GridLayoutGroup l in s_Layouts.ToArray())
            {
                try { if (l != null && l.IsActive()) l.SetLayout(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            foreach (Graphic g in s_Graphics.ToArray())
            {
                try { if (g != null && g.IsActive() && g.NeedsRebuild()) g.Rebuild(s_VertexHelper); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        /// <summary>
        /// Always null here; Unity's gives the canvas's world camera, or the main camera when none
        /// is set, unless the canvas is screen-space overlay or screen-space camera with no camera.
        /// </summary>
        public override Camera eventCamera { get { return null; } }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas canvas = m_GameObject.FindComponent(typeof(Canvas)) as Canvas;
            if (canvas == null || !canvas.isActiveAndEnabled) return;
            Dictionary<GameObject, int> order = new Dictionary<GameObject, int>();
            // Depth here is each object's place in the canvas subtree walk; Unity reads it from
            // each graphic's canvas renderer drawing depth.
            foreach (GameObject go in Runtime.Subtree(canvas.gameObject, true)) order[go] = order.Count;
            List<RaycastResult> hits = new List<RaycastResult>();
            foreach (Graphic g in CanvasUpdateRegistry.Graphics)
            {
                if (g == null || !g.IsActive() || !g.raycastTarget || g.canvas != canvas) continue;
                Vector2 local;
                if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(g.rectTransform, eventData.position, eventCamera, out local)
                    || !g.rectTransform.rect.Contains(local)) continue;
                if (!g.Raycast(eventData.position, eventCamera)) continue;
                int depth;
                if (!order.TryGetValue(g.gameObject, out depth)) continue;
                hits.Add(new RaycastResult { gameObject = g.gameObject, module = this, depth = depth, sortingOrder = canvas.sortingOrder });
            }
            hits.Sort((a, b) => b.depth.CompareTo(a.depth));
            for (int i = 0; i < hits.Count; i++)
            {
                RaycastResult r = hits[i];
                r.index = resultAppendList.Count;
                resultAppendList.Add(r);
            }
        }
    }
}
