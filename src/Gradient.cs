/*
 * A UI mesh effect that recolours every vertex of its Graphic on each mesh rebuild. ModifyMesh
 * first finds the lowest and highest vertex y, then blends each vertex colour between the two
 * stored colours by its relative height. The setters change a colour and mark the vertices dirty
 * so that the rebuild runs again.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 文字渐变: colours the mesh from bottomColor at its lowest vertex to topColor at its highest.
/// </summary>
public class Gradient : BaseMeshEffect
{
    [SerializeField]
    private Color32 _topColor = Color.white;
    [SerializeField]
    private Color32 _bottomColor = Color.white;

    public void setTopColor(Color color)
    {
        _topColor = color;
        if (graphic != null)
            graphic.SetVerticesDirty();
    }

    public void setBottomColor(Color color)
    {
        _bottomColor = color;
        if (graphic != null)
            graphic.SetVerticesDirty();
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || vh.currentVertCount == 0)
            return;

        UIVertex v = new UIVertex();
        float bottom = float.MaxValue, top = float.MinValue;
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref v, i);
            bottom = Mathf.Min(bottom, v.position.y);
            top = Mathf.Max(top, v.position.y);
        }

        float height = top - bottom;
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref v, i);
            // Example: vertices from y -10 to 30 give a height of 40, so a vertex at y 10 gets t
            // 0.5. A flat mesh (height 0) takes t 1, which makes it all top colour.
            float t = height > 0f ? (v.position.y - bottom) / height : 1f;
            v.color = Color.Lerp(_bottomColor, _topColor, t);
            vh.SetUIVertex(v, i);
        }
    }
}
