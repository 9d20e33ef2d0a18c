/*
 * A UI mesh effect that moves each character right by its position in the vertex stream times
 * _textSpacing, so the first character stays in place.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/TextSpace")]
public class TextSpace : BaseMeshEffect
{
    public float _textSpacing=0;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        if (vh.currentVertCount == 0)
        {
            return;
        }

        List<UIVertex> verts = new List<UIVertex>();
        vh.GetUIVertexStream(verts);
        //关键：生成一套字符顶点数据的备份
        int count = vh.currentIndexCount;//返回可以连接成三角形的顶点的数量

        UIVertex a;//临时存储器
        // Each character is 6 stream vertices (two triangles). Positions 0, 1 and 2 map to quad
        // corners 0, 1 and 2, and position 4 maps to corner 3. Example: i=10 is character 1, moved
        // by one spacing, and written to vertex 1*4+3=7.
        for (int i = 6; i < count; i++)//遍历
        {
            a = verts[i];//从拷贝的顶点集合取得顶点数据
            a.position+=new Vector3( _textSpacing*(i / 6),0,0);//改变顶点的偏移坐标
            verts[i] = a;
            //计算出该顶点所处的字符块位置  考虑到每个字符块有6个绘制点 所以后面有相应的判断
            if (i % 6 <= 2)
            {
                vh.SetUIVertex(a, i / 6 * 4 + i % 6);//重新设置顶点数据
            }
            if (i % 6 == 4)
            {
                vh.SetUIVertex(a, i / 6 * 4 + i % 6 - 1);
            }
        }
    }
}
