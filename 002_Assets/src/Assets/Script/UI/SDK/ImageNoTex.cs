/*
 * Draws an Image as one flat quad in this graphic's color, with no texture lookup, when NeedColor
 * is set, and draws nothing otherwise; the quad fills the pixel-adjusted rect.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    public class ImageNoTex : ImageWrapper
    {
        [SerializeField] private bool _needColor;
        public bool NeedColor
        {
            set { _needColor = value; }
            get { return _needColor; }
        }

        public override void Initialize()
        {
            useLegacyMeshGeneration = false;
            base.Initialize();
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();

            // With NeedColor off, the helper stays cleared, so the graphic still exists but emits
            // no vertices.
            if (_needColor)
            {
                Rect pixelRect = GetPixelAdjustedRect();
                Vector4 uv = new Vector4(pixelRect.x, pixelRect.y, pixelRect.x + pixelRect.width, pixelRect.y + pixelRect.height);

                Color32 color = this.color;

                vh.Clear();
                vh.AddVert(new Vector3(uv.x, uv.y), color, new Vector2(0f, 0f));
                vh.AddVert(new Vector3(uv.x, uv.w), color, new Vector2(0f, 1f));
                vh.AddVert(new Vector3(uv.z, uv.w), color, new Vector2(1f, 1f));
                vh.AddVert(new Vector3(uv.z, uv.y), color, new Vector2(1f, 0f));

                // The vertices run bottom-left, top-left, top-right, bottom-right, so triangles
                // 0-1-2 and 2-3-0 split the rect along one diagonal.
                vh.AddTriangle(0, 1, 2);
                vh.AddTriangle(2, 3, 0);
            }
        }
    }
}
