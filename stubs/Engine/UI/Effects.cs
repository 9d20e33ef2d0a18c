// Stand-in for UnityEngine.UI.BaseMeshEffect and Shadow (Unity UI): mesh effects that change the mesh of
// the graphic on their object each time it is rebuilt; the shadow adds an offset copy under the mesh.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour
    {
        [NonSerialized] private Graphic m_Graphic;

        protected Graphic graphic
        {
            get
            {
                if (m_Graphic == null) m_Graphic = m_GameObject.FindComponent(typeof(Graphic)) as Graphic;
                return m_Graphic;
            }
        }

        protected override void OnEnable() { base.OnEnable(); if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); base.OnDisable(); }

        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] private Vector2 m_EffectDistance = new Vector2(1f, -1f);

        public Color effectColor
        {
            get { return m_EffectColor; }
            set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            List<UIVertex> verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            int count = verts.Count;
            for (int i = 0; i < count; i++)
            {
                UIVertex v = verts[i];
                verts.Add(v);
                // The offset copy keeps each vertex's own colour here; Unity's Shadow paints it in
                // effectColor, with the alpha scaled by the graphic's when useGraphicAlpha is set.
                v.position = new Vector3(v.position.x + m_EffectDistance.x, v.position.y + m_EffectDistance.y, v.position.z);
                verts[i] = v;
            }
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }
}
