// Stand-in for UnityEngine.Font, FontStyle and CharacterInfo (Unity engine): a dynamic font with no glyph images; characters requested into its texture at a size and style are then known to GetCharacterInfo, with fixed metrics (a wide CJK or full-width character advances by the size, any other by half of it; control characters have no glyph).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance { get; set; }
    }

    public sealed class Font : Object
    {
        private readonly HashSet<long> m_Requested = new HashSet<long>();

        public Font() { }
        public Font(string name) { this.name = name; }

        private static long Key(char ch, int size, FontStyle style) { return ((long)size << 24) | ((long)style << 16) | ch; }

        public void RequestCharactersInTexture(string characters) { RequestCharactersInTexture(characters, 0, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size) { RequestCharactersInTexture(characters, size, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            foreach (char ch in characters) if (ch >= ' ') m_Requested.Add(Key(ch, size, style));
        }

        // size 0 is the font's own size (16).
        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 0, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo();
            if (!m_Requested.Contains(Key(ch, size, style))) return false;
            int em = size > 0 ? size : 16;
            info.index = ch;
            info.size = size;
            info.style = style;
            info.advance = IsWide(ch) ? em : (em + 1) / 2;
            return true;
        }

        private static bool IsWide(char c)
        {
            return (c >= 0x1100 && c <= 0x115F) || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3)
                || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60) || (c >= 0xFFE0 && c <= 0xFFE6);
        }
    }
}
