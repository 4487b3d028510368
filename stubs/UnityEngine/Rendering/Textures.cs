// Stand-in for Unity's textures (Texture, Texture2D, RenderTexture, WebCamTexture), Graphics.Blit and Sprite: pixels are kept in Color32 arrays, nothing is drawn.
// EncodeToPNG writes a real PNG (RGBA8, zlib by System.IO.Compression); EncodeToJPG has no JPEG encoder here and writes the same lossless PNG bytes.
// LoadImage decodes 8-bit non-interlaced PNG (grey, grey+alpha, RGB, RGBA; all five row filters); anything else (e.g. JPEG) returns false and leaves the texture as it was.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RGBAHalf = 17, RGBAFloat = 20, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_4x4 = 48 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, ARGB2101010 = 8, DefaultHDR = 9, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15, R8 = 16 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }

    public class Texture : Object
    {
        Color32[] pixels; int owner;          // null: no pixels kept (a render texture shows clearColor)
        // Instantiate copies a texture shallowly (new instance id): the copy takes its own pixels on first use.
        internal Color32[] px { get { if (owner != GetInstanceID() && pixels != null) { pixels = (Color32[])pixels.Clone(); owner = GetInstanceID(); } return pixels; } set { pixels = value; owner = GetInstanceID(); } }
        internal Color clearColor = new Color(0, 0, 0, 0);
        protected int w, h;
        protected Texture() { }
        public int width => w;
        public int height => h;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;

        internal Color32 Texel(int x, int y) => px != null && w > 0 && h > 0 ? px[Math.Clamp(y, 0, h - 1) * w + Math.Clamp(x, 0, w - 1)] : (Color32)clearColor;
        // Nearest-neighbour copy of this texture into a w2 x h2 array.
        internal Color32[] Resampled(int w2, int h2)
        {
            var r = new Color32[Math.Max(0, w2 * h2)];
            for (int y = 0; y < h2; y++)
                for (int x = 0; x < w2; x++) r[y * w2 + x] = Texel(x * Math.Max(w, 1) / w2, y * Math.Max(h, 1) / h2);
            return r;
        }
    }

    public class Texture2D : Texture
    {
        Texture2D() : this(0, 0) { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) => Reinitialize(width, height, textureFormat, mipChain);

        public TextureFormat format { get; private set; }
        public int mipmapCount { get; private set; } = 1;

        public bool Reinitialize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            w = Math.Max(0, width); h = Math.Max(0, height); this.format = format;
            mipmapCount = hasMipMap ? 1 + (int)Math.Floor(Math.Log2(Math.Max(1, Math.Max(w, h)))) : 1;
            px = new Color32[w * h];
            return true;
        }

        /// <summary>
        /// Coordinates outside the texture are dropped here; Unity instead clamps or repeats them
        /// by the texture's wrap mode.
        /// </summary>
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < w && y < h) px[y * w + x] = c; }
        public Color32[] GetPixels32() => (Color32[])px.Clone();
        public void SetPixels32(Color32[] colors) => Array.Copy(colors, px, Math.Min(colors.Length, px.Length));
        /// <summary>
        /// Does nothing, unlike Unity, where this uploads the changed pixels to the GPU; here every
        /// read uses the pixel array, so changes show at once.
        /// </summary>
        public void Apply() { }

        // Reads from RenderTexture.active (its kept pixels, else its clear colour) or, with none active, the screen (black: nothing is drawn).
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            var src = RenderTexture.active;
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                {
                    int dx = destX + x, dy = destY + y;
                    if (dx < 0 || dy < 0 || dx >= w || dy >= h) continue;
                    px[dy * w + dx] = src != null ? src.Texel((int)source.x + x, (int)source.y + y) : new Color32(0, 0, 0, 255);
                }
        }

        public byte[] EncodeToPNG() => Png.Encode(w, h, px);
        public byte[] EncodeToJPG() => EncodeToPNG();
        public bool LoadImage(byte[] data) => LoadImage(data, false);
        /// <summary>
        /// markNonReadable is ignored, so the texture stays readable; Unity drops its CPU copy of
        /// the pixels when it is true.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (!Png.Decode(data, out int iw, out int ih, out var pixels)) return false;
            Reinitialize(iw, ih, TextureFormat.RGBA32, mipmapCount > 1);
            px = pixels;
            return true;
        }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> freeTemporaries = new List<RenderTexture>();
        RenderTexture() { }
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { w = width; h = height; this.depth = depth; this.format = format; }

        public new int width => w;
        public new int height => h;
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        /// <summary>
        /// Allocates nothing, unlike Unity, which creates the GPU texture here; no pixels are kept,
        /// so reads give clearColor until a Blit fills them.
        /// </summary>
        public bool Create() => true;
        public void Release() => px = null;
        public void DiscardContents() => px = null;

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default)
        {
            var i = freeTemporaries.FindIndex(t => t != null && t.w == width && t.h == height && t.depth == depthBuffer && t.format == format);
            if (i < 0) return new RenderTexture(width, height, depthBuffer, format) { name = "TempBuffer" };
            var rt = freeTemporaries[i]; freeTemporaries.RemoveAt(i);
            return rt;
        }
        public static void ReleaseTemporary(RenderTexture temp) { if (temp != null && !freeTemporaries.Contains(temp)) freeTemporaries.Add(temp); }
    }

    public static class Graphics
    {
        // Copies the source's pixels (nearest sampling to the destination size); the material's shader is not run. A null destination is the screen: nothing kept.
        public static void Blit(Texture source, RenderTexture dest)
        {
            if (dest == null || source == null) return;
            if (source.px == null) { dest.px = null; dest.clearColor = source.clearColor; }
            else dest.px = source.Resampled(dest.width, dest.height);
        }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) => Blit(source, dest);
    }

    public sealed class Sprite : Object
    {
        Sprite() { }
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }          // in pixels from the rect's bottom-left, as Unity's
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => Create(texture, rect, pivot, pixelsPerUnit, 0, 0, Vector4.zero);
        /// <summary>
        /// extrude and meshType are ignored here; Unity uses them to build the sprite's mesh.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, int meshType, Vector4 border) =>
            new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, border = border, name = "" };
    }

    public struct WebCamDevice
    {
        public WebCamDevice(string name, bool isFrontFacing) { this.name = name; this.isFrontFacing = isFrontFacing; }
        public string name { get; }
        public bool isFrontFacing { get; }
    }

    // A webcam with no camera behind it: devices is empty unless a test sets it; a playing texture keeps its requested size and black pixels.
    public sealed class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices { get; set; } = new WebCamDevice[0];
        public WebCamTexture() : this("") { }
        public WebCamTexture(string deviceName) => this.deviceName = deviceName;
        public string deviceName { get; set; }
        public float requestedFPS { get; set; }
        public int requestedWidth { get; set; }
        public int requestedHeight { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Fixed values here; Unity reports the rotation and mirroring of the camera's frames.
        /// </summary>
        public int videoRotationAngle => 0;
        public bool videoVerticallyMirrored => false;
        public void Play()
        {
            isPlaying = true;
            w = requestedWidth > 0 ? requestedWidth : 16; h = requestedHeight > 0 ? requestedHeight : 16;
            if (px == null || px.Length != w * h) px = new Color32[w * h];
        }
        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }

    // PNG codec (bottom row of the texture is the last PNG row).
    internal static class Png
    {
        static readonly uint[] crcTable = MakeCrc();
        static uint[] MakeCrc()
        {
            var t = new uint[256];
            for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1; t[n] = c; }
            return t;
        }
        static uint Crc(byte[] b, int off, int len) { uint c = 0xFFFFFFFFu; for (int i = off; i < off + len; i++) c = crcTable[(c ^ b[i]) & 0xFF] ^ (c >> 8); return c ^ 0xFFFFFFFFu; }
        static void BE(Stream s, uint v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }
        static uint BE(byte[] b, int i) => (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]);
        static readonly byte[] sig = { 137, 80, 78, 71, 13, 10, 26, 10 };

        static void Chunk(Stream s, string type, byte[] data)
        {
            var buf = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) buf[i] = (byte)type[i];
            Array.Copy(data, 0, buf, 4, data.Length);
            BE(s, (uint)data.Length); s.Write(buf, 0, buf.Length); BE(s, Crc(buf, 0, buf.Length));
        }

        internal static byte[] Encode(int w, int h, Color32[] px)
        {
            var raw = new MemoryStream();
            for (int r = 0; r < h; r++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++) { var c = px[(h - 1 - r) * w + x]; raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
            var hdr = new MemoryStream();
            BE(hdr, (uint)w); BE(hdr, (uint)h); hdr.Write(new byte[] { 8, 6, 0, 0, 0 });
            var o = new MemoryStream();
            o.Write(sig); Chunk(o, "IHDR", hdr.ToArray()); Chunk(o, "IDAT", z.ToArray()); Chunk(o, "IEND", new byte[0]);
            return o.ToArray();
        }

        internal static bool Decode(byte[] d, out int w, out int h, out Color32[] px)
        {
            w = h = 0; px = null;
            if (d == null || d.Length < 33 || !d.AsSpan(0, 8).SequenceEqual(sig)) return false;
            int ch = 0; var idat = new MemoryStream();
            for (int p = 8; p + 8 <= d.Length;)
            {
                int len = (int)BE(d, p); string type = System.Text.Encoding.ASCII.GetString(d, p + 4, 4);
                if (len < 0 || p + 12 + len > d.Length) return false;
                if (type == "IHDR")
                {
                    w = (int)BE(d, p + 8); h = (int)BE(d, p + 12);
                    if (d[p + 16] != 8 || d[p + 20] != 0) return false;
                    ch = d[p + 17] switch { 0 => 1, 2 => 3, 4 => 2, 6 => 4, _ => 0 };
                    if (ch == 0) return false;
                }
                else if (type == "IDAT") idat.Write(d, p + 8, len);
                else if (type == "IEND") break;
                p += 12 + len;
            }
            if (ch == 0 || w <= 0 || h <= 0) return false;
            int stride = w * ch;
            var raw = new byte[(stride + 1) * h];
            try
            {
                idat.Position = 0;
                using var zs = new ZLibStream(idat, CompressionMode.Decompress);
                int n = 0, k;
                while (n < raw.Length && (k = zs.Read(raw, n, raw.Length - n)) > 0) n += k;
                if (n < raw.Length) return false;
            }
            catch (InvalidDataException) { return false; }
            var cur = new byte[stride]; var prev = new byte[stride];
            px = new Color32[w * h];
            for (int r = 0; r < h; r++)
            {
                int f = raw[r * (stride + 1)];
                for (int i = 0; i < stride; i++)
                {
                    int x = raw[r * (stride + 1) + 1 + i], a = i >= ch ? cur[i - ch] : 0, b = prev[i], c = i >= ch ? prev[i - ch] : 0;
                    int pred = f switch { 0 => 0, 1 => a, 2 => b, 3 => (a + b) / 2, 4 => Paeth(a, b, c), _ => -1 };
                    if (pred < 0) return false;
                    cur[i] = (byte)(x + pred);
                }
                for (int x = 0; x < w; x++)
                {
                    int i = x * ch;
                    px[(h - 1 - r) * w + x] = ch switch
                    {
                        1 => new Color32(cur[i], cur[i], cur[i], 255),
                        2 => new Color32(cur[i], cur[i], cur[i], cur[i + 1]),
                        3 => new Color32(cur[i], cur[i + 1], cur[i + 2], 255),
                        _ => new Color32(cur[i], cur[i + 1], cur[i + 2], cur[i + 3]),
                    };
                }
                (cur, prev) = (prev, cur);
            }
            return true;
        }
        static int Paeth(int a, int b, int c) { int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c); return pa <= pb && pa <= pc ? a : pb <= pc ? b : c; }
    }
}
