/*
 * Builds an eight-direction outline by calling the inherited ApplyShadow once per neighbouring
 * offset in a 3x3 grid, skipping the centre, each call covering a block the size of the original
 * vertex count.
 */
using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine;

public class Outline8 : ModifiedShadow
{
    public override void ModifyVertices(List<UIVertex> verts)
    {
        if (!IsActive())
        {
            return;
        }

        // Room for the originals plus eight equal blocks, e.g. 6 vertices reserve 54.
        var count = verts.Count*9;
        if (verts.Capacity < count)
        {
            verts.Capacity = count;
        }
        int start = verts.Count;
        int blockStart = 0;
        for (int i = -1; i <= 1; i++)
        {
            for (int j = -1; j <= 1; j++)
            {
                if (i == 0 && j == 0) continue;

                var blockEnd = blockStart + start;
                ApplyShadow(verts, effectColor, blockStart, blockEnd, effectDistance.x * i, effectDistance.y * j);
                blockStart = blockEnd;
            }
        }
    }
}
