/*
 * Draws an outline behind a UI graphic by rewriting its triangle stream: eight passes each turn
 * the current block of original vertices into a shadow offset in one direction and append a fresh
 * copy of the originals, then the mesh is rebuilt from the result. The serialized colour, offset
 * and alpha flag feed these passes, and the setters mark the graphic's vertices dirty so the mesh
 * is rebuilt. For best-fit Text the offset scales with the font size actually chosen.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// Adds an outline to a graphic using eight shadows around it.
    /// </summary>
    [AddComponentMenu("UI/Effects/NicerOutline", 15)]
    public class NicerOutline : BaseMeshEffect
    {
        [SerializeField]
        private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);

        /// <summary>
        /// Set directly by deserialization, this bypasses the ±600 clamp that only the
        /// effectDistance setter applies.
        /// </summary>
        [SerializeField]
        private Vector2 m_EffectDistance = new Vector2(1f, -1f);

        /// <summary>
        /// When true, each shadow vertex's alpha is the effect alpha scaled by its source vertex's
        /// alpha.
        /// </summary>
        [SerializeField]
        private bool m_UseGraphicAlpha = true;

        /// <summary>
        /// Color for the effect
        /// </summary>
        public Color effectColor
        {
            get
            {
                return this.m_EffectColor;
            }
            set
            {
                this.m_EffectColor = value;
                // A dirty graphic rebuilds its mesh, which runs ModifyMesh again with the new
                // value.
                if (base.graphic != null)
                {
                    base.graphic.SetVerticesDirty();
                }
            }
        }

        /// <summary>
        /// How far is the shadow from the graphic.
        /// </summary>
        public Vector2 effectDistance
        {
            get
            {
                return this.m_EffectDistance;
            }
            set
            {
                // Each axis is clamped to ±600, e.g. (700, -1) becomes (600, -1).
                if (value.x > 600f)
                {
                    value.x = 600f;
                }
                if (value.x < -600f)
                {
                    value.x = -600f;
                }
                if (value.y > 600f)
                {
                    value.y = 600f;
                }
                if (value.y < -600f)
                {
                    value.y = -600f;
                }
                // The comparison follows clamping, so a value that clamps to the current one
                // triggers no rebuild.
                if (this.m_EffectDistance == value)
                {
                    return;
                }
                this.m_EffectDistance = value;
                if (base.graphic != null)
                {
                    base.graphic.SetVerticesDirty();
                }
            }
        }

        /// <summary>
        /// Should the shadow inherit the alpha from the graphic?
        /// </summary>
        public bool useGraphicAlpha
        {
            get
            {
                return this.m_UseGraphicAlpha;
            }
            set
            {
                this.m_UseGraphicAlpha = value;
                if (base.graphic != null)
                {
                    base.graphic.SetVerticesDirty();
                }
            }
        }

        /// <summary>
        /// Turns verts[start..end) in place into shadows moved by (x, y) and appends an untouched
        /// copy of each at the tail, so running it on the block of originals leaves a shadow block
        /// there and the originals again at the end, ready for the next direction.
        /// </summary>
        protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
        {
            // One copy per vertex in the range can at most double the list, so reserving twice the
            // count avoids repeated growth.
            int capacity = verts.Count * 2;
            if (verts.Capacity < capacity)
            {
                verts.Capacity = capacity;
            }
            for (int i = start; i < end; i++)
            {
                UIVertex uivertex = verts[i];
                verts.Add(uivertex);
                Vector3 position = uivertex.position;
                position.x += x;
                position.y += y;
                uivertex.position = position;
                Color32 shadowColor = color;
                if (this.m_UseGraphicAlpha)
                {
                    // verts[i] still holds the source vertex here, so effect alpha 200 and vertex
                    // alpha 128 give 200*128/255 = 100 in integer arithmetic.
                    shadowColor.a = (byte)(shadowColor.a * verts[i].color.a / 255);
                }
                uivertex.color = shadowColor;
                verts[i] = uivertex;
            }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) { return; }

            var text = GetComponent<Text>();
            float preferredTextScale = 1f;
            if (text && text.resizeTextForBestFit)
            {
                // Best-fit text shrinks the offset with the size used, e.g. size 30 with a maximum
                // of 61 gives 30/60 = 0.5.
                preferredTextScale = (float)text.cachedTextGenerator.fontSizeUsedForBestFit / (text.resizeTextMaxSize - 1);
            }

            var scaledDistance = preferredTextScale * this.effectDistance;

            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            // start and end bracket the block holding the unshadowed originals; after each pass
            // they move to the copies just appended.
            int start = 0;
            int end = verts.Count;

            // up right
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, scaledDistance.x, scaledDistance.y);
            start = end;
            end = verts.Count;

            // down right
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, scaledDistance.x, -scaledDistance.y);
            start = end;
            end = verts.Count;

            // up left
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, -scaledDistance.x, scaledDistance.y);
            start = end;
            end = verts.Count;

            // down left
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, -scaledDistance.x, -scaledDistance.y);
            start = end;
            end = verts.Count;

            // right
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, scaledDistance.x, 0);
            start = end;
            end = verts.Count;

            // left
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, -scaledDistance.x, 0);
            start = end;
            end = verts.Count;

            // up
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, 0, scaledDistance.y);
            start = end;
            end = verts.Count;

            // down
            this.ApplyShadow(verts, this.effectColor, start, verts.Count, 0, -scaledDistance.y);

            // The list now holds eight shadow blocks followed by the originals, so the graphic
            // draws over its outline; 6 vertices become 54.
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }

    }
}
