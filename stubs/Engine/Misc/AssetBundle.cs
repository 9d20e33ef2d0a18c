// Stand-in for Unity's asset bundles (Unity engine): a bundle here is a folder whose files are its assets, or a file (or bytes) of the stand-in's own making: the line "StandInAssetBundle", then per asset a line "NAME<TAB>LENGTH" followed by LENGTH bytes of content; an asset is made from its content by its name's ending (.prefab a GameObject, .png/.jpg a Texture2D with its Sprite, .wav/.mp3/.ogg an AudioClip, .scene/.unity a scene listed by GetAllScenePaths, anything else a TextAsset), and the asset named AssetBundleManifest holds lines "BUNDLE HASH128 DEPENDENCY...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public struct Hash128
    {
        private uint m_U0, m_U1, m_U2, m_U3;

        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { m_U0 = u32_0; m_U1 = u32_1; m_U2 = u32_2; m_U3 = u32_3; }

        // 32 hex digits: the 16 bytes of the four words, each word lowest byte first.
        internal static Hash128 Parse(string hex)
        {
            uint[] u = new uint[4];
            for (int i = 0; i < 16 && i * 2 + 1 < hex.Length; i++)
                u[i / 4] |= (uint)byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber) << (8 * (i % 4));
            return new Hash128(u[0], u[1], u[2], u[3]);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(32);
            foreach (uint u in new[] { m_U0, m_U1, m_U2, m_U3 })
                for (int i = 0; i < 4; i++) sb.Append(((u >> (8 * i)) & 0xFF).ToString("x2"));
            return sb.ToString();
        }

        public static bool operator ==(Hash128 a, Hash128 b) { return a.m_U0 == b.m_U0 && a.m_U1 == b.m_U1 && a.m_U2 == b.m_U2 && a.m_U3 == b.m_U3; }
        public static bool operator !=(Hash128 a, Hash128 b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Hash128 && this == (Hash128)obj; }
        public override int GetHashCode() { return m_U0.GetHashCode() ^ m_U1.GetHashCode() ^ m_U2.GetHashCode() ^ m_U3.GetHashCode(); }
    }

    public sealed class AssetBundleManifest : Object
    {
        private readonly List<string> m_Bundles = new List<string>();
        private readonly Dictionary<string, Hash128> m_Hashes = new Dictionary<string, Hash128>();
        private readonly Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();

        private AssetBundleManifest() { }

        internal AssetBundleManifest(string text)
        {
            foreach (string raw in text.Split('\n'))
            {
                string[] parts = raw.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts[0].StartsWith("#")) continue;
                m_Bundles.Add(parts[0]);
                m_Hashes[parts[0]] = parts.Length > 1 ? Hash128.Parse(parts[1]) : new Hash128();
                string[] deps = new string[Math.Max(0, parts.Length - 2)];
                if (deps.Length > 0) Array.Copy(parts, 2, deps, 0, deps.Length);
                m_Dependencies[parts[0]] = deps;
            }
        }

        public string[] GetAllAssetBundles() { return m_Bundles.ToArray(); }
        public Hash128 GetAssetBundleHash(string assetBundleName) { Hash128 h; return m_Hashes.TryGetValue(assetBundleName, out h) ? h : new Hash128(); }
        public string[] GetDirectDependencies(string assetBundleName) { string[] d; return m_Dependencies.TryGetValue(assetBundleName, out d) ? (string[])d.Clone() : new string[0]; }
    }

    public sealed class AssetBundle : Object
    {
        private const string Header = "StandInAssetBundle";
        private static readonly HashSet<string> s_OpenFiles = new HashSet<string>();
        private static readonly string[] s_Images = { ".png", ".jpg", ".jpeg" }, s_Sounds = { ".wav", ".mp3", ".ogg" };

        private readonly List<string> m_Names = new List<string>();                 // asset paths as stored
        private readonly Dictionary<string, Func<byte[]>> m_Content = new Dictionary<string, Func<byte[]>>();
        private readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();
        private string m_File;

        private AssetBundle() { }

        // A missing path gives null, as in Unity.
        public static AssetBundle LoadFromFile(string path)
        {
            string full = Path.GetFullPath(path);
            // This stub treats a bundle as a repeat only when the same full path is already open,
            // and LoadFromMemory never checks for repeats. Unity refuses any second bundle that
            // holds the same files, however it was loaded.
            if (s_OpenFiles.Contains(full))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            AssetBundle ab = null;
            if (Directory.Exists(full))
            {
                ab = new AssetBundle();
                foreach (string f in Directory.GetFiles(full, "*", SearchOption.AllDirectories))
                {
                    string file = f, name = Path.GetRelativePath(full, f).Replace('\\', '/');
                    ab.m_Names.Add(name);
                    ab.m_Content[name] = () => File.ReadAllBytes(file);
                }
            }
            else if (File.Exists(full)) ab = Read(File.ReadAllBytes(full));
            if (ab == null)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            ab.m_File = full;
            ab.name = Path.GetFileName(full);
            s_OpenFiles.Add(full);
            return ab;
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            AssetBundle ab = binary == null ? null : Read(binary);
            if (ab == null) Debug.LogError("Failed to read data for the AssetBundle 'Memory'.");
            return ab;
        }

        private static AssetBundle Read(byte[] data)
        {
            int pos = 0;
            Func<string> line = () =>
            {
                int end = Array.IndexOf(data, (byte)'\n', pos);
                if (end < 0) end = data.Length;
                string s = Encoding.UTF8.GetString(data, pos, end - pos).TrimEnd('\r');
                pos = Math.Min(data.Length, end + 1);
                return s;
            };
            if (line() != Header) return null;
            AssetBundle ab = new AssetBundle();
            while (pos < data.Length)
            {
                string head = line();
                if (head.Length == 0) continue;
                int tab = head.LastIndexOf('\t');
                int length;
                if (tab <= 0 || !int.TryParse(head.Substring(tab + 1), out length) || length < 0 || pos + length > data.Length) return null;
                byte[] content = new byte[length];
                Array.Copy(data, pos, content, 0, length);
                pos += length;
                string name = head.Substring(0, tab);
                ab.m_Names.Add(name);
                ab.m_Content[name] = () => content;
            }
            return ab;
        }

        private static bool IsScene(string name) { return name.EndsWith(".unity", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".scene", StringComparison.OrdinalIgnoreCase); }

        public string[] GetAllAssetNames() { return m_Names.FindAll(n => !IsScene(n)).ConvertAll(n => n.ToLowerInvariant()).ToArray(); }
        public string[] GetAllScenePaths() { return m_Names.FindAll(IsScene).ToArray(); }

        // By full path or by file name, with or without its ending, in any case.
        private string Find(string name)
        {
            foreach (string n in m_Names)
                if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) return n;
            foreach (string n in m_Names)
                if (string.Equals(Path.GetFileName(n), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(n), name, StringComparison.OrdinalIgnoreCase)) return n;
            return null;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            if (m_Destroyed) return null;
            string n = Find(name);
            return n == null || IsScene(n) ? null : Make(n, type);
        }

        // Every asset, and the Sprite of each image besides its Texture2D.
        public Object[] LoadAllAssets()
        {
            List<Object> list = new List<Object>();
            if (m_Destroyed) return list.ToArray();
            foreach (string n in m_Names)
            {
                if (IsScene(n)) continue;
                Object main = Make(n, typeof(Object));
                if (main != null) list.Add(main);
                if (main is Texture2D) list.Add(Make(n, typeof(Sprite)));
            }
            return list.ToArray();
        }

        private Object Make(string path, Type type)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant(), kind;
            if (string.Equals(path, "AssetBundleManifest", StringComparison.OrdinalIgnoreCase)) kind = typeof(AssetBundleManifest).FullName;
            else if (ext == ".prefab") kind = typeof(GameObject).FullName;
            else if (Array.IndexOf(s_Images, ext) >= 0) kind = type == typeof(Sprite) ? typeof(Sprite).FullName : typeof(Texture2D).FullName;
            else if (Array.IndexOf(s_Sounds, ext) >= 0) kind = typeof(AudioClip).FullName;
            else if (type.IsAssignableFrom(typeof(TextAsset))) kind = typeof(TextAsset).FullName;
            else kind = type.FullName;
            string key = kind + ":" + path;
            Object o;
            if (m_Loaded.TryGetValue(key, out o) && IsAlive(o)) return type.IsInstanceOfType(o) ? o : null;
            string assetName = Path.GetFileNameWithoutExtension(path);
            byte[] content = m_Content[path]();
            // The bytes of a sound are never read here, so the AudioClip made for it carries no
            // audio data. A Unity AudioClip loaded from a bundle holds the sound.
            if (kind == typeof(AssetBundleManifest).FullName) o = new AssetBundleManifest(Encoding.UTF8.GetString(content));
            else if (kind == typeof(GameObject).FullName)
            {
                string tmp = Path.GetTempFileName();
                try
                {
                    File.WriteAllBytes(tmp, content);
                    List<GameObject> roots = AssetFiles.Build(tmp);
                    o = roots.Count > 0 ? roots[0] : null;
                }
                finally { File.Delete(tmp); }
            }
            else if (kind == typeof(Texture2D).FullName) { Texture2D t = new Texture2D(2, 2); t.LoadImage(content); o = t; }
            else if (kind == typeof(Sprite).FullName)
            {
                Texture2D t = (Texture2D)Make(path, typeof(Texture2D));
                o = Sprite.Create(t, new Rect(0f, 0f, t.width, t.height), new Vector2(0.5f, 0.5f));
            }
            else if (kind == typeof(AudioClip).FullName) o = (Object)Activator.CreateInstance(typeof(AudioClip), true);
            else if (kind == typeof(TextAsset).FullName) o = new TextAsset(content);
            else if (!type.IsAbstract && typeof(Object).IsAssignableFrom(type) && type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
                o = (Object)Activator.CreateInstance(type, true);
            // o stays null only for an abstract type, GameObject or a Component type. Any other
            // type that no file ending claims gets a new empty instance, so asking for a text file
            // as such a type returns an object. Unity returns null there, because the bundle holds
            // no asset of that type.
            if (o == null) return null;
            o.name = assetName;
            m_Loaded[key] = o;
            return type.IsInstanceOfType(o) ? o : null;
        }

        // The bundle goes away; with unloadAllLoadedObjects the assets loaded from it go too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_Destroyed) return;
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Loaded.Values) DestroyImmediate(o, true);
            m_Loaded.Clear();
            if (m_File != null) s_OpenFiles.Remove(m_File);
            DestroyNow();
        }
    }
}
