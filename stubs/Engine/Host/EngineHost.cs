// Stand-in for the Unity player's host loop (Unity engine): loads the start scene, runs the frames with
// the real clock and takes typed commands between them: click PATH, type PATH TEXT, toggle PATH,
// drag PATH DX DY (a press at the object moved by DX DY screen pixels and let go), touch X Y (a
// finger down at that screen point, in pixels from the bottom left), release, wait SECONDS, show,
// message NAME METHOD TEXT (the native host's UnitySendMessage), quit. A handler's exception is
// logged and the commands go on, as in Unity's event system. A PATH is the object's path from its
// scene root, as Transform.Find reads it; `name[n]` picks the n-th of
// several children of one name.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static string AssetsPath { get { return AssetFiles.Root; } set { AssetFiles.Root = value; } }
        public static string DataPath { get { return Application.Root; } set { Application.Root = value; } }
        public static bool QuitRequested { get { return Application.s_QuitRequested; } }

        public static void LoadScene(string name) { SceneManager.Load(name); }

        public static void Frame() { lock (Runtime.Lock) Runtime.Frame(); }

        // Runs frames at the target frame rate until the given real time has passed.
        public static void RunFor(float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds;
            do
            {
                Frame();
                int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
                Thread.Sleep(1000 / rate);
            } while (Time.realtimeSinceStartup < end && !Application.s_QuitRequested);
        }

        // The live object at PATH (root name first), without making placeholders; a name ending in
        // `[n]` is the n-th child of that name (from 1), as `show` lists them.
        public static GameObject FindPath(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject root in Runtime.Roots())
            {
                if (root.name != parts[0]) continue;
                Transform t = root.m_Transform;
                for (int i = 1; i < parts.Length && t != null; i++)
                {
                    string name = parts[i];
                    int n = 1, open = name.LastIndexOf('[');
                    if (name.EndsWith("]") && open > 0 && int.TryParse(name.Substring(open + 1, name.Length - open - 2), out n)) name = name.Substring(0, open);
                    else n = 1;
                    Transform next = null;
                    foreach (Transform c in t.m_Children)
                        if (c.m_GameObject.name == name && --n == 0) { next = c; break; }
                    t = next;
                }
                if (t != null) return t.m_GameObject;
            }
            return null;
        }

        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject root in Runtime.Roots())
                foreach (GameObject go in Runtime.Subtree(root, true))
                {
                    if (!go.activeInHierarchy) continue;
                    sb.Append(Runtime.PathOf(go));
                    Text text = go.FindComponent(typeof(Text)) as Text;
                    if (text != null && text.enabled) sb.Append(" \"").Append(text.text).Append('"');
                    Image image = go.FindComponent(typeof(Image)) as Image;
                    if (image != null && image.enabled && image.sprite != null) sb.Append(" [sprite ").Append(image.sprite.name).Append(']');
                    InputField input = go.FindComponent(typeof(InputField)) as InputField;
                    if (input != null) sb.Append(" [input \"").Append(input.text).Append("\"]");
                    Toggle toggle = go.FindComponent(typeof(Toggle)) as Toggle;
                    if (toggle != null) sb.Append(toggle.isOn ? " [on]" : " [off]");
                    Slider slider = go.FindComponent(typeof(Slider)) as Slider;
                    if (slider != null) sb.Append(" [value ").Append(slider.value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).Append(']');
                    sb.Append('\n');
                }
            return sb.ToString();
        }

        // The nearest object at or above go with a handler of T, where the event system sends T's event.
        private static GameObject HandlerOf<T>(GameObject go)
        {
            for (Transform t = go.m_Transform; t != null; t = t.m_Parent)
                if (t.m_GameObject.GetComponents(typeof(T)).Length > 0) return t.m_GameObject;
            return null;
        }

        // Hands the event to target's enabled handlers of T, as ExecuteEvents.Execute does.
        private static void Send<T>(GameObject target, Action<T, PointerEventData> call, PointerEventData data) where T : class
        {
            if (target == null) return;
            foreach (Component c in target.GetComponents(typeof(T)))
                if (!(c is Behaviour) || ((Behaviour)c).isActiveAndEnabled) Logged(() => call((T)(object)c, data));
        }

        // A handler's exception is logged and the program goes on, as in Unity's event system.
        private static void Logged(Action call)
        {
            try { call(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // A press at the object's place, moved by delta screen pixels and let go. The drag goes to the
        // nearest object with a drag handler and begins at the press (a threshold of nothing); a press
        // elsewhere is let go as the drag begins, as Unity's input module does.
        private static void Drag(GameObject go, Vector2 delta)
        {
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.position = go.m_Transform.position;
            GameObject pressed = HandlerOf<IPointerDownHandler>(go), dragged = HandlerOf<IDragHandler>(go);
            Send<IPointerDownHandler>(pressed, (h, d) => h.OnPointerDown(d), data);
            Send<IBeginDragHandler>(dragged, (h, d) => h.OnBeginDrag(d), data);
            if (pressed != dragged)
            {
                Send<IPointerUpHandler>(pressed, (h, d) => h.OnPointerUp(d), data);
                pressed = null;
            }
            data.position += delta;
            Send<IDragHandler>(dragged, (h, d) => h.OnDrag(d), data);
            Send<IPointerUpHandler>(pressed, (h, d) => h.OnPointerUp(d), data);
            Send<IEndDragHandler>(dragged, (h, d) => h.OnEndDrag(d), data);
        }

        private static bool Number(string s, out float value)
        {
            return float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        // Runs one command; returns its output, or null for quit.
        public static string Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return "";
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp);
            string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            lock (Runtime.Lock)
            {
                switch (cmd)
                {
                    case "quit":
                        Runtime.Quit();
                        return null;
                    case "show":
                        return Show();
                    case "wait":
                        float s;
                        if (!Number(rest, out s))
                            return "wait takes seconds\n";
                        Monitor.Exit(Runtime.Lock);
                        try { RunFor(s); } finally { Monitor.Enter(Runtime.Lock); }
                        return "";
                    case "touch":
                        string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        float x, y;
                        if (xy.Length != 2 || !Number(xy[0], out x) || !Number(xy[1], out y))
                            return "touch takes X Y\n";
                        Input.Press(new Vector2(x, y));
                        return "";
                    case "release":
                        Input.Release();
                        return "";
                    case "message":
                        // As the native host's UnitySendMessage: METHOD called with TEXT on the scripts of
                        // the active object named NAME.
                        string[] m = rest.Split(' ', 3);
                        GameObject receiver = m.Length < 2 ? null : GameObject.Find(m[0]);
                        if (receiver == null) return "no active object " + m[0] + "\n";
                        Logged(() => receiver.SendMessage(m[1], m.Length > 2 ? m[2] : "", SendMessageOptions.DontRequireReceiver));
                        return "";
                    case "click":
                    case "toggle":
                    case "type":
                    case "drag":
                        string path = rest, value = null;
                        if (cmd == "type")
                        {
                            int i = rest.IndexOf(' ');
                            path = i < 0 ? rest : rest.Substring(0, i);
                            value = i < 0 ? "" : rest.Substring(i + 1);
                        }
                        float dx = 0f, dy = 0f;
                        if (cmd == "drag")
                        {
                            // The last two words are DX DY; the path before them may hold spaces.
                            int j = rest.LastIndexOf(' '), i = j < 0 ? -1 : rest.LastIndexOf(' ', j - 1);
                            if (i <= 0 || !Number(rest.Substring(i + 1, j - i - 1), out dx) || !Number(rest.Substring(j + 1), out dy))
                                return "drag takes PATH DX DY\n";
                            path = rest.Substring(0, i).Trim();
                        }
                        GameObject go = FindPath(path);
                        if (go == null || !go.activeInHierarchy) return "no active object " + path + "\n";
                        if (cmd == "click")
                        {
                            PointerEventData data = new PointerEventData(EventSystem.current);
                            Send<IPointerDownHandler>(HandlerOf<IPointerDownHandler>(go), (h, d) => h.OnPointerDown(d), data);
                            Send<IPointerUpHandler>(HandlerOf<IPointerUpHandler>(go), (h, d) => h.OnPointerUp(d), data);
                            Send<IPointerClickHandler>(HandlerOf<IPointerClickHandler>(go), (h, d) => h.OnPointerClick(d), data);
                            return "";
                        }
                        if (cmd == "drag")
                        {
                            Drag(go, new Vector2(dx, dy));
                            return "";
                        }
                        if (cmd == "toggle")
                        {
                            Toggle t = go.FindComponent(typeof(Toggle)) as Toggle;
                            if (t == null) return "no Toggle on " + path + "\n";
                            Logged(() => t.isOn = !t.isOn);
                            return "";
                        }
                        InputField f = go.FindComponent(typeof(InputField)) as InputField;
                        if (f == null) return "no InputField on " + path + "\n";
                        Logged(() =>
                        {
                            f.text = value;
                            f.onEndEdit.Invoke(f.text);
                        });
                        return "";
                    default:
                        return "unknown command " + cmd + " (click PATH, type PATH TEXT, toggle PATH, drag PATH DX DY, touch X Y, release, wait SECONDS, show, message NAME METHOD TEXT, quit)\n";
                }
            }
        }

        // Loads the start scene, then runs frames and the commands read from input until quit or its end.
        public static void Run(string startScene, TextReader input, TextWriter output)
        {
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string l;
                while ((l = input.ReadLine()) != null) lines.Add(l);
                lines.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();
            lock (Runtime.Lock) LoadScene(startScene);
            while (!Application.s_QuitRequested)
            {
                string command;
                if (lines.TryTake(out command))
                {
                    string result = Execute(command);
                    if (result == null) break;
                    output.Write(result);
                    output.Flush();
                    continue;
                }
                if (lines.IsCompleted) { Execute("quit"); break; }
                RunFor(0f);
            }
        }
    }
}
