// Stand-in for Unity's asset loading (Unity engine): Resources.Load reads Assets/Resources (TextAssets
// from .json/.txt/.bytes files, GameObjects from .prefab files, art as blank placeholders named after
// the path; Resources.LoadAll of a sprite sheet gives the sprites its .sprites file names), and the
// plain-text prefab and scene files (one line per object: `path: Component, ...`,
// where the word `inactive` marks an object saved inactive, `-Component` a component the object
// lacks, which the code adds itself (none is made on demand), an entry `tag=T` or `layer=L` sets the
// object's tag or layer, and `Component.member=V` a value that the editor would have set on that
// component: a number, a word, a vector `x;y;z` (or `x;y`), an asset by path (several split by `;`), or a
// component of the object at a path below the line's own; a path after a `/` starts at the file's
// root object instead, and names that object itself for a GameObject member).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    internal static class AssetFiles
    {
        private static string s_Root;
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        // The project's Assets folder: the nearest one above the working directory or the program.
        internal static string Root
        {
            get
            {
                if (s_Root != null) return s_Root;
                foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                    for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (Directory.Exists(Path.Combine(d.FullName, "Assets", "Resources"))) return s_Root = Path.Combine(d.FullName, "Assets");
                return s_Root = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
            }
            set { s_Root = value; }
        }

        internal static Type FindType(string name)
        {
            Type t;
            if (s_Types.TryGetValue(name, out t)) return t;
            LoadProgramAssemblies();
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type x in types)
                {
                    if (x == null || !typeof(Component).IsAssignableFrom(x)) continue;
                    if (x.FullName == name) { t = x; break; }
                    if (x.Name == name && t == null) t = x;
                }
                if (t != null && t.FullName == name) break;
            }
            if (t == null) throw new InvalidDataException("No component type named " + name);
            return s_Types[name] = t;
        }

        // The program's own assemblies may not be loaded yet when a file first names one of their types.
        private static bool s_Loaded;
        private static void LoadProgramAssemblies()
        {
            if (s_Loaded) return;
            s_Loaded = true;
            foreach (string dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try { System.Reflection.AssemblyName n = System.Reflection.AssemblyName.GetAssemblyName(dll); AppDomain.CurrentDomain.Load(n); }
                catch (Exception) { }
            }
        }

        // Builds the objects a prefab or scene file lists, as assets (no life cycle yet); returns the roots.
        internal static List<GameObject> Build(string file)
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int colon = line.IndexOf(':');
                string path = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                string[] parts = path.Split('/');
                GameObject root = roots.Find(r => r.name == parts[0]);
                if (root == null)
                {
                    root = GameObject.CreateAsset(parts[0], true);
                    roots.Add(root);
                }
                GameObject go = parts.Length == 1 ? root : root.m_Transform.Find(path.Substring(parts[0].Length + 1)).m_GameObject;
                if (colon < 0) continue;
                // The word `inactive` among the components marks an object saved inactive, as a prefab keeps it.
                foreach (string comp in line.Substring(colon + 1).Split(','))
                    if (comp.Trim() == "inactive") go.m_ActiveSelf = false;
                    else if (comp.Trim().StartsWith("-")) (go.m_NotMade ?? (go.m_NotMade = new HashSet<Type>())).Add(FindType(comp.Trim().Substring(1)));
                    else if (comp.Contains("=")) Set(go, comp.Trim());
                    else if (comp.Trim().Length > 0) go.AddComponent(FindType(comp.Trim()));
            }
            return roots;
        }

        // One `tag=T`, `layer=L` or `Component.member=V` entry of a prefab or scene line; an array member
        // takes the assets at the paths V lists, an asset member the one at path V, a component member that
        // of the object at path V below; a V of `/path` names the object at that path from the root (or
        // its component).
        private static void Set(GameObject go, string entry)
        {
            int eq = entry.IndexOf('=');
            string key = entry.Substring(0, eq).Trim(), value = entry.Substring(eq + 1).Trim();
            if (key == "tag") { go.tag = value; return; }
            if (key == "layer") { go.layer = LayerMask.NameToLayer(value); return; }
            int dot = key.LastIndexOf('.');
            Component c = go.GetComponent(FindType(key.Substring(0, dot)));
            System.Reflection.PropertyInfo p = c.GetType().GetProperty(key.Substring(dot + 1));
            System.Reflection.FieldInfo f = p == null ? c.GetType().GetField(key.Substring(dot + 1)) : null;
            Type t = p != null ? p.PropertyType : f.FieldType;
            object v;
            if (t.IsArray)
            {
                string[] paths = value.Split(';');
                Array a = Array.CreateInstance(t.GetElementType(), paths.Length);
                for (int i = 0; i < paths.Length; i++) a.SetValue(Resources.Load(paths[i].Trim(), t.GetElementType()), i);
                v = a;
            }
            else if (t == typeof(Vector3) || t == typeof(Vector2))
            {
                float[] xyz = Array.ConvertAll(value.Split(';'), x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture));
                v = t == typeof(Vector2) ? (object)new Vector2(xyz[0], xyz[1]) : new Vector3(xyz[0], xyz[1], xyz[2]);
            }
            else if (value.StartsWith("/") && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)))
            {
                GameObject o = go.m_Transform.root.Find(value.Substring(1)).m_GameObject;
                v = t == typeof(GameObject) ? (object)o : o.GetComponent(t);
            }
            else if (typeof(Component).IsAssignableFrom(t)) v = go.m_Transform.Find(value).m_GameObject.GetComponent(t);
            else if (typeof(Object).IsAssignableFrom(t)) v = Resources.Load(value, t);
            else v = t.IsEnum ? Enum.Parse(t, value) : Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
            if (p != null) p.SetValue(c, v);
            else f.SetValue(c, v);
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }
        public byte[] bytes { get { return m_Bytes; } }
        public override string ToString() { return text; }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        private static readonly string[] s_TextEndings = { ".json", ".txt", ".bytes" };

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && Object.IsAlive(cached)) return cached;
            Object asset = LoadUncached(path, systemTypeInstance);
            if (asset != null) s_Cache[key] = asset;
            return asset;
        }

        private static Object LoadUncached(string path, Type type)
        {
            string basePath = Path.Combine(AssetFiles.Root, "Resources", path);
            if (type.IsAssignableFrom(typeof(GameObject)) && File.Exists(basePath + ".prefab"))
            {
                List<GameObject> roots = AssetFiles.Build(basePath + ".prefab");
                return roots.Count > 0 ? roots[0] : null;
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
                foreach (string ending in s_TextEndings)
                    if (File.Exists(basePath + ending))
                        return new TextAsset(File.ReadAllBytes(basePath + ending)) { name = Path.GetFileName(path) };
            if (type == typeof(Object) || type == typeof(GameObject) || type == typeof(TextAsset) || type.IsAbstract
                || typeof(Component).IsAssignableFrom(type) || !typeof(Object).IsAssignableFrom(type))
                return null;
            Object art = (Object)Activator.CreateInstance(type, true);
            art.name = Path.GetFileName(path);
            return art;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> list = new List<Object>();
            string dir = Path.Combine(AssetFiles.Root, "Resources", path);
            // A sprite sheet, `<path>.sprites`, lists its sprites' names, one a line: its texture and
            // those sprites (blank, named as listed) are the assets at its path.
            if (File.Exists(dir + ".sprites"))
            {
                list.Add(Load(path, typeof(Texture2D)));
                foreach (string line in File.ReadAllLines(dir + ".sprites", Encoding.UTF8))
                    if (line.Trim().Length > 0) list.Add(Load(path.Substring(0, path.LastIndexOf('/') + 1) + line.Trim(), typeof(Sprite)));
                list.RemoveAll(o => !systemTypeInstance.IsInstanceOfType(o));
            }
            else if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    Object o = Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)).Replace('\\', '/'), systemTypeInstance);
                    if (o != null) list.Add(o);
                }
            }
            else
            {
                Object o = Load(path, systemTypeInstance);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
        public static void UnloadAsset(Object assetToUnload) { }
    }
}
