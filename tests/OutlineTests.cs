using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OutlineTests : Scene
{
    static readonly UIVertex[] Tri =
    {
        new UIVertex { position = new Vector3(0, 0, 0), color = new Color32(9, 9, 9, 255) },
        new UIVertex { position = new Vector3(10, 0, 0), color = new Color32(9, 9, 9, 255) },
        new UIVertex { position = new Vector3(0, 10, 0), color = new Color32(9, 9, 9, 0) },
    };

    static List<UIVertex> Run(BaseMeshEffect effect)
    {
        var vh = new VertexHelper();
        vh.AddUIVertexTriangleStream(new List<UIVertex>(Tri));
        effect.ModifyMesh(vh);
        var verts = new List<UIVertex>();
        vh.GetUIVertexStream(verts);
        return verts;
    }

    // Block k of the output is the triangle moved by (x, y).
    static void Block(List<UIVertex> verts, int k, float x, float y)
    {
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(Tri[i].position.x + x, verts[3 * k + i].position.x, 3);
            Assert.Equal(Tri[i].position.y + y, verts[3 * k + i].position.y, 3);
        }
    }

    [Fact]
    public void NicerOutlineDrawsEightShadowsUnderTheOriginals()
    {
        var outline = Make<NicerOutline>(fields: new { m_EffectDistance = new Vector2(2, 3) });
        var verts = Run(outline);
        Assert.Equal(27, verts.Count);
        float[,] offsets = { { 2, 3 }, { 2, -3 }, { -2, 3 }, { -2, -3 }, { 2, 0 }, { -2, 0 }, { 0, 3 }, { 0, -3 }, { 0, 0 } };
        for (int k = 0; k < 9; k++) Block(verts, k, offsets[k, 0], offsets[k, 1]);
        Assert.Equal(new byte[] { 128, 128, 0, 0 }, new[] { verts[0].color.a, verts[22].color.a, verts[23].color.a, verts[0].color.r });
        Assert.Equal(Tri[1].color, verts[25].color);
    }

    [Fact]
    public void NicerOutlineShrinksWithBestFitText()
    {
        var outline = Make<NicerOutline>(fields: new { m_EffectDistance = new Vector2(2, 4) });
        var text = outline.gameObject.AddComponent<Text>();
        text.resizeTextForBestFit = true;
        text.resizeTextMaxSize = 31;
        text.cachedTextGenerator.fontSizeUsedForBestFit = 15;
        Block(Run(outline), 0, 1, 2);
    }

    [Fact]
    public void Outline8DrawsTheGridAroundTheOriginals()
    {
        var outline = Make<Outline8>();
        outline.effectDistance = new Vector2(2, 3);
        var verts = Run(outline);
        Assert.Equal(27, verts.Count);
        int k = 0;
        for (int i = -1; i <= 1; i++)
            for (int j = -1; j <= 1; j++)
                if (i != 0 || j != 0) Block(verts, k++, 2 * i, 3 * j);
        Block(verts, 8, 0, 0);
    }

    [Fact]
    public void CircleOutlineDrawsRingsAndKeepsItsMinimums()
    {
        var outline = Make<CircleOutline>();
        outline.effectDistance = new Vector2(2, -2);
        var verts = Run(outline);
        Assert.Equal(33, verts.Count);
        float h = (float)Math.Sqrt(0.5);
        Block(verts, 0, h, -h);
        Block(verts, 1, -h, -h);
        Block(verts, 4, 2, 0);
        Block(verts, 5, 1, -(float)Math.Sqrt(3));
        Block(verts, 10, 0, 0);

        outline.circleCount = 0;
        outline.firstSample = 0;
        outline.sampleIncrement = 0;
        Assert.Equal(9, Run(outline).Count);
        outline.circleCount = 2;
        Assert.Equal(18, Run(outline).Count);
    }

    [Fact]
    public void InactiveOrDisabledEffectsLeaveTheMeshAlone()
    {
        var effects = new BaseMeshEffect[] { Make<NicerOutline>(), Make<Outline8>(), Make<CircleOutline>() };
        foreach (var effect in effects)
        {
            effect.enabled = false;
            Assert.Equal(3, Run(effect).Count);
            effect.enabled = true;
            effect.gameObject.SetActive(false);
            Assert.Equal(3, Run(effect).Count);
        }
    }
}
