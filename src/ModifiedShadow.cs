/*
 * Bridges Unity's VertexHelper to a list hook: ModifyMesh copies the triangle stream into a pooled
 * list, lets ModifyVertices edit it, then clears and refills the mesh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ModifiedShadow : Shadow
{
    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        List<UIVertex> list = ListPool<UIVertex>.Get();

        vh.GetUIVertexStream(list);
        ModifyVertices(list);
        vh.Clear();
        vh.AddUIVertexTriangleStream(list);

        ListPool<UIVertex>.Release(list);
    }

    public virtual void ModifyVertices(List<UIVertex> verts)
    {
    }
}
