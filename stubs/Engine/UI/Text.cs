// Stand-in for UnityEngine.UI.Text (Unity UI): the label's text and font settings, its preferred size
// measured with the font's glyph advances (glyphs requested into the font as Unity's text generator does,
// rich-text tags skipped, words wrapped at the rectangle's width), and its mesh: one quad per character
// from the upper left, tag characters as empty quads, lines that do not fit the rectangle left out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        private static Font s_FileFont;
        private static readonly Regex s_Tag = new Regex(@"\G(?:<(/?)(b|i|size|color|material)(?:=([^<>]*))?>|<quad[^<>]*>)");

        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] private Font m_Font;
        [SerializeField] private int m_FontSize = 14;
        [SerializeField] private FontStyle m_FontStyle = FontStyle.Normal;
        [SerializeField] private float m_LineSpacing = 1f;
        [SerializeField] private bool m_BestFit;
        [SerializeField] private bool m_RichText = true;

        // A Text that came from a prefab or scene file has the font its file would have set.
        public Font font
        {
            get
            {
                if (m_Font == null && m_GameObject != null && m_GameObject.m_Placeholder) m_Font = s_FileFont ?? (s_FileFont = new Font("Arial"));
                return m_Font;
            }
            set
            {
                if (m_Font == value) return;
                m_Font = value;
                SetVerticesDirty();
            }
        }

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    if (string.IsNullOrEmpty(m_Text)) return;
                    m_Text = "";
                    SetVerticesDirty();
                }
                else if (m_Text != value)
                {
                    m_Text = value;
                    SetVerticesDirty();
                }
            }
        }

        public int fontSize { get { return m_FontSize; } set { if (m_FontSize == value) return; m_FontSize = value; SetVerticesDirty(); } }
        public FontStyle fontStyle { get { return m_FontStyle; } set { if (m_FontStyle == value) return; m_FontStyle = value; SetVerticesDirty(); } }
        public float lineSpacing { get { return m_LineSpacing; } set { if (m_LineSpacing == value) return; m_LineSpacing = value; SetVerticesDirty(); } }
        /// <summary>
        /// The flag is only stored here. Unity's text generator then picks the largest size between
        /// its minimum and maximum that fits the rectangle, and this stub never does that.
        /// </summary>
        public bool resizeTextForBestFit { get { return m_BestFit; } set { if (m_BestFit == value) return; m_BestFit = value; SetVerticesDirty(); } }

        public virtual float preferredWidth { get { return Layout(m_Text, 0f).width; } }
        public virtual float preferredHeight { get { return Layout(m_Text, rectTransform.rect.width).height; } }

        /// <summary>
        /// This is a fixed 1.15 times the font size here. Unity takes the line height from the
        /// font's own metrics.
        /// </summary>
        private float LineHeight { get { return m_FontSize * 1.15f; } }

        private class Laid
        {
            public float[] x, w, size;
            public int[] line;
            public int lines;
            public float width, height;
        }

        // Places each character: its pen position, advance, size and line. wrapWidth <= 0 means no wrapping.
        private Laid Layout(string s, float wrapWidth)
        {
            if (s == null) s = "";
            int n = s.Length;
            Laid r = new Laid { x = new float[n], w = new float[n], size = new float[n], line = new int[n] };
            Font f = font;
            if (f == null) return r;
            List<int> sizes = new List<int> { m_FontSize };
            float pen = 0f;
            int line = 0, wordStart = -1;
            for (int i = 0; i < n; i++)
            {
                char c = s[i];
                if (m_RichText && c == '<')
                {
                    Match m = s_Tag.Match(s, i);
                    if (m.Success)
                    {
                        // Only size tags change the measure here. Unity's generator also draws
                        // text inside b and i tags in the bold or italic face, whose advances can
                        // differ.
                        if (m.Groups[2].Value == "size")
                        {
                            int v;
                            if (m.Groups[1].Value == "/") { if (sizes.Count > 1) sizes.RemoveAt(sizes.Count - 1); }
                            else if (int.TryParse(m.Groups[3].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) sizes.Add(v);
                        }
                        for (int k = i; k < i + m.Length; k++) { r.x[k] = pen; r.line[k] = line; }
                        i += m.Length - 1;
                        continue;
                    }
                }
                if (c == '\n')
                {
                    r.x[i] = pen; r.line[i] = line;
                    r.width = Math.Max(r.width, pen);
                    line++; pen = 0f; wordStart = -1;
                    continue;
                }
                int size = sizes[sizes.Count - 1];
                int adv = Advance(f, c, size);
                bool space = char.IsWhiteSpace(c), wide = c >= 0x2E80;
                int ws = space || wide || wordStart < 0 ? i : wordStart;
                if (wrapWidth > 0f && !space && pen + adv > wrapWidth && pen > 0f)
                {
                    if (ws < i && r.x[ws] > 0f)
                    {
                        float shift = r.x[ws];
                        r.width = Math.Max(r.width, shift);
                        line++;
                        for (int k = ws; k < i; k++) { r.x[k] -= shift; r.line[k] = line; }
                        pen -= shift;
                    }
                    else
                    {
                        r.width = Math.Max(r.width, pen);
                        line++; pen = 0f; ws = i;
                    }
                }
                r.x[i] = pen; r.w[i] = adv; r.size[i] = size; r.line[i] = line;
                pen += adv;
                wordStart = space || wide ? -1 : ws;
            }
            r.width = Math.Max(r.width, pen);
            r.lines = line + 1;
            r.height = ((r.lines - 1) * m_LineSpacing + 1f) * LineHeight;
            return r;
        }

        private int Advance(Font f, char c, int size)
        {
            if (char.IsControl(c)) return 0;
            CharacterInfo info;
            if (!f.GetCharacterInfo(c, out info, size, m_FontStyle))
            {
                f.RequestCharactersInTexture(c.ToString(), size, m_FontStyle);
                if (!f.GetCharacterInfo(c, out info, size, m_FontStyle)) return 0;
            }
            return info.advance;
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            if (font == null) return;
            Rect rect = rectTransform.rect;
            string s = text ?? "";
            Laid laid = Layout(s, rect.width);
            float step = LineHeight * m_LineSpacing;
            int visibleLines = rect.height + 0.001f < LineHeight ? 0 : (int)((rect.height + 0.001f - LineHeight) / step) + 1;
            toFill.Clear();
            UIVertex[] quad = new UIVertex[4];
            for (int i = 0; i < s.Length; i++)
            {
                if (laid.line[i] >= visibleLines) break;
                float left = rect.xMin + laid.x[i], right = left + laid.w[i];
                float top = rect.yMax - laid.line[i] * step, bottom = laid.w[i] > 0f ? top - laid.size[i] : top;
                quad[0].position = new Vector3(left, top, 0f);
                quad[1].position = new Vector3(right, top, 0f);
                quad[2].position = new Vector3(right, bottom, 0f);
                quad[3].position = new Vector3(left, bottom, 0f);
                // Only position and colour are set here. Unity's quads also carry each glyph's
                // texture coordinates, and they are shaped from the glyph's own rectangle instead
                // of its advance and the font size.
                for (int q = 0; q < 4; q++) quad[q].color = color;
                toFill.AddUIVertexQuad(quad);
            }
        }
    }
}
