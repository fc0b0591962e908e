/*
 * Draws an outline from rings of offset shadow copies of a UI graphic's mesh, fed by
 * ModifiedShadow's vertex list; each ring adds sampleIncrement more evenly spaced copies than the
 * ring inside it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CircleOutline : ModifiedShadow
{
    [SerializeField]
    private int m_circleCount = 2;

    [SerializeField]
    private int m_firstSample = 4;

    [SerializeField]
    private int m_sampleIncrement = 2;

    public int circleCount
    {
        get
        {
            return m_circleCount;
        }
        set
        {
            // Each setter clamps to a minimum and marks the vertices dirty so the mesh rebuilds.
            m_circleCount = Mathf.Max(value, 1);
            if (graphic != null)
                graphic.SetVerticesDirty();
        }
    }

    public int firstSample
    {
        get
        {
            return m_firstSample;
        }
        set
        {
            m_firstSample = Mathf.Max(value, 2);
            if (graphic != null)
                graphic.SetVerticesDirty();
        }
    }

    public int sampleIncrement
    {
        get
        {
            return m_sampleIncrement;
        }
        set
        {
            m_sampleIncrement = Mathf.Max(value, 1);
            if (graphic != null)
                graphic.SetVerticesDirty();
        }
    }

    public override void ModifyVertices(List<UIVertex> verts)
    {
        if (!IsActive())
            return;

        // 追加するshadowの数を予め算出しておく
        int shadowCount = (m_firstSample * 2 + m_sampleIncrement * (m_circleCount - 1)) * m_circleCount / 2;
        // The shadow count sums the samples of every ring, e.g. 4 + 6 = 10 for the defaults; the
        // original plus 10 copies needs N*11 vertices.
        int rowSize = (verts.Count * (shadowCount + 1));

        if (verts.Capacity < rowSize)
            verts.Capacity = rowSize;

        int start = verts.Count;
        // Each ApplyShadow call tints and moves the N-vertex block [prevStart, end) and appends an
        // untouched copy, so the original ends last and draws on top.
        int prevStart = 0;

        int samples = m_firstSample;

        float rx = effectDistance.x / circleCount;
        float ry = effectDistance.y / circleCount;

        for (int i = 1; i <= m_circleCount; i++)
        {
            float dx = rx * i;
            float dy = ry * i;

            float delta = 2 * Mathf.PI / samples;

            // Odd rings start half a step round, which staggers their samples against the even
            // rings.
            float offset = (i % 2) * delta * 0.5f;

            for (int j = 0; j < samples; j++)
            {
                int end = prevStart + start;
                ApplyShadow(verts, effectColor, prevStart, end, dx * Mathf.Cos(offset), dy * Mathf.Sin(offset));
                prevStart = end;

                offset += delta;
            }

            samples += m_sampleIncrement;
        }
    }
}
