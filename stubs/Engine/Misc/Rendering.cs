// Stand-in for Unity's renderers, sprites and textures (Unity engine): nothing is drawn, but each keeps the values set on it (sorting, colour, sprite, line points, text), and a Texture2D holds real RGBA pixels that LoadImage decodes from PNG/JPEG data and EncodeToPNG/EncodeToJPG encode.
using System;

namespace UnityEngine
{
    public abstract class Renderer : Component
    {
        private string m_SortingLayerName = "Default";
        private int m_SortingOrder;

        public string sortingLayerName { get { return m_SortingLayerName; } set { m_SortingLayerName = value ?? "Default"; } }
        // Unity keeps the order in 16 bits.
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = Math.Max(short.MinValue, Math.Min(short.MaxValue, value)); } }
    }

    public sealed class SpriteRenderer : Renderer
    {
        private Color m_Color = Color.white;
        public Sprite sprite { get; set; }
        public Color color { get { return m_Color; } set { m_Color = value; } }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class LineRenderer : Renderer
    {
        // A new line has two points, (0,0,0) and (0,0,1), as in Unity.
        private Vector3[] m_Positions = { new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 1f) };

        // Sets as many points as the line has (positionCount), as Unity does.
        public void SetPositions(Vector3[] positions)
        {
            for (int i = 0; i < m_Positions.Length && i < positions.Length; i++) m_Positions[i] = positions[i];
        }
    }

    [RequireComponent(typeof(MeshRenderer))]
    public sealed class TextMesh : Component
    {
        private string m_Text = "";
        public string text { get { return m_Text; } set { m_Text = value; } }
    }

    public sealed class Sprite : Object
    {
        private Texture2D m_Texture;
        private Rect m_Rect;
        private Vector2 m_Pivot;

        private Sprite() { }

        // pivot is given relative to the rectangle (0..1) and read back in pixels, as in Unity.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            if (texture == null) throw new ArgumentNullException("texture");
            if (rect.x < 0f || rect.y < 0f || rect.xMax > texture.width || rect.yMax > texture.height)
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Could not create sprite ({0:F6}, {1:F6}, {2:F6}, {3:F6}) from a {4}x{5} texture.",
                    rect.x, rect.y, rect.width, rect.height, texture.width, texture.height));
            return new Sprite { m_Texture = texture, m_Rect = rect, m_Pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
        }

        public Texture2D texture { get { return m_Texture; } }
        public Rect rect { get { return m_Rect; } }
        public Vector2 pivot { get { return m_Pivot; } }
    }

    public class Texture : Object
    {
        internal int m_Width, m_Height;
        protected Texture() { }
        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
    }

    public sealed class Texture2D : Texture
    {
        // RGBA32, rows from the top; m_HasAlpha says whether the image carries alpha (a PNG with it),
        // so an encoder writes RGB or RGBA as Unity's RGB24/RGBA32 textures do.
        internal byte[] m_Pixels;
        internal bool m_HasAlpha;

        private Texture2D() : this(2, 2) { }

        internal Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
            m_Pixels = new byte[width * height * 4];
            m_HasAlpha = true;
        }

        // Decoding and encoding are handed to StbImageSharp and StbImageWriteSharp. On data that is
        // not an image the texture becomes Unity's 8x8 red question mark.
        internal bool LoadImage(byte[] data)
        {
            try
            {
                StbImageSharp.ImageResult img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                m_Width = img.Width; m_Height = img.Height; m_Pixels = img.Data;
                m_HasAlpha = img.SourceComp == StbImageSharp.ColorComponents.RedGreenBlueAlpha || img.SourceComp == StbImageSharp.ColorComponents.GreyAlpha;
                return true;
            }
            catch (Exception)
            {
            }
            byte[] mark = { 0x3C, 0x66, 0x06, 0x0C, 0x18, 0x00, 0x18, 0x00 };
            m_Width = 8; m_Height = 8; m_HasAlpha = false;
            m_Pixels = new byte[8 * 8 * 4];
            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 8; x++)
                {
                    int p = (y * 8 + x) * 4;
                    byte v = (mark[y] & (0x80 >> x)) != 0 ? (byte)255 : (byte)0;
                    m_Pixels[p] = 255; m_Pixels[p + 1] = v; m_Pixels[p + 2] = v; m_Pixels[p + 3] = 255;
                }
            return false;
        }

        private byte[] Encode(Action<StbImageWriteSharp.ImageWriter, System.IO.Stream> write)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            write(new StbImageWriteSharp.ImageWriter(), ms);
            return ms.ToArray();
        }
        public byte[] EncodeToPNG() { return Encode((w, s) => w.WritePng(m_Pixels, m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, s)); }
        public byte[] EncodeToJPG() { return EncodeToJPG(75); }
        public byte[] EncodeToJPG(int quality)
        {
            return Encode((w, s) => w.WriteJpg(m_Pixels, m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, s, Math.Max(1, Math.Min(100, quality))));
        }
    }
}
