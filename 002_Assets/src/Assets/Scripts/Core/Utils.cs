/*
 * ResizeTexture scales the pixel data by bilinear filtering with pixel centers aligned. It returns
 * a row-major array of w*h colors and neither creates nor changes any texture.
 */
using UnityEngine;

namespace daldarel
{
    public static class Utils
    {
        // 双线性缩放贴图像素（截图缩略图用）
        public static Color32[] ResizeTexture(Texture2D src, int w, int h)
        {
            // A negative size is treated as 0, giving an empty array. An empty source returns the
            // array unfilled, so every pixel is default(Color32).
            var ret = new Color32[Mathf.Max(0, w) * Mathf.Max(0, h)];
            int sw = src.width;
            int sh = src.height;
            if (w <= 0 || h <= 0 || sw == 0 || sh == 0)
            {
                return ret;
            }

            var px = src.GetPixels32();
            float rx = (float)sw / w;
            float ry = (float)sh / h;
            for (int y = 0; y < h; ++y)
            {
                // Maps the center of a destination pixel into source coordinates. For example,
                // shrinking 4 rows to 2 gives ry 2, so y=0 maps to 0.5 and blends source rows 0
                // and 1 equally. The clamp keeps edge pixels from reading outside the source.
                float fy = Mathf.Clamp((y + 0.5f) * ry - 0.5f, 0f, sh - 1);
                int y0 = (int)fy;
                // At the bottom edge y1 equals y0, so the last row is repeated instead of read
                // past the end.
                int y1 = Mathf.Min(y0 + 1, sh - 1);
                float ty = fy - y0;
                for (int x = 0; x < w; ++x)
                {
                    float fx = Mathf.Clamp((x + 0.5f) * rx - 0.5f, 0f, sw - 1);
                    int x0 = (int)fx;
                    int x1 = Mathf.Min(x0 + 1, sw - 1);
                    float tx = fx - x0;
                    // Blending is done in float Color and converted back to Color32 on assignment,
                    // which rounds each channel to a byte.
                    Color top = Color.Lerp(px[y0 * sw + x0], px[y0 * sw + x1], tx);
                    Color bottom = Color.Lerp(px[y1 * sw + x0], px[y1 * sw + x1], tx);
                    ret[y * w + x] = Color.Lerp(top, bottom, ty);
                }
            }
            return ret;
        }
    }
}
