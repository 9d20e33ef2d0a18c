// Stand-in for UnityEngine.SceneManagement (Unity engine): loading a scene destroys the objects that
// are not DontDestroyOnLoad and creates the root objects listed in Assets/Scenes/<name>.scene.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal string m_Name;
        public string name { get { return m_Name; } }
        public string path { get { return "Assets/Scenes/" + m_Path + ".scene"; } }
        internal string m_Path;
        public bool isLoaded { get { return m_Name != null; } }
        public int buildIndex { get { return 0; } }
        public bool IsValid() { return m_Name != null; }
    }

    public static class SceneManager
    {
        private static Scene s_Active;
        private static readonly Queue<KeyValuePair<string, AsyncOperation>> s_Pending = new Queue<KeyValuePair<string, AsyncOperation>>();
        private static int s_LastLoadFrame;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return s_Active; }

        // A scene is named by its path under Assets/Scenes, without the ending; Scene.name is its file name.
        private static string FileOf(string name) { return Path.Combine(AssetFiles.Root, "Scenes", name + ".scene"); }

        public static void LoadScene(string sceneName) { LoadSceneAsync(sceneName); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadSceneAsync(sceneName); }
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!File.Exists(FileOf(sceneName)))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            op.m_Progress = 0.9f;
            op.m_RequestFrame = Time.frameCount;
            s_Pending.Enqueue(new KeyValuePair<string, AsyncOperation>(sceneName, op));
            return op;
        }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return LoadSceneAsync(sceneName); }

        // Requested loads take place in order, as in Unity never sooner than the second frame after
        // the request and one a frame, once the operation allows activation; a coroutine waiting on
        // the load goes on at once, before the new scene's Start, as in Unity.
        internal static void ProcessPending()
        {
            if (s_Pending.Count == 0 || !s_Pending.Peek().Value.allowSceneActivation) return;
            if (Time.frameCount < s_Pending.Peek().Value.m_RequestFrame + 2 || Time.frameCount == s_LastLoadFrame) return;
            s_LastLoadFrame = Time.frameCount;
            KeyValuePair<string, AsyncOperation> next = s_Pending.Dequeue();
            Load(next.Key);
            next.Value.Finish();
            Runtime.ResumeWaitingOn(next.Value);
        }

        internal static void Load(string name)
        {
            foreach (GameObject root in Runtime.Roots())
                if (!root.m_DontDestroy) root.DestroyNow();
            s_Active = new Scene { m_Name = Path.GetFileName(name), m_Path = name };
            Time.s_LevelLoadTime = Time.time;
            foreach (GameObject root in AssetFiles.Build(FileOf(name)))
                Runtime.MakeLive(root);
            if (sceneLoaded != null) sceneLoaded(s_Active, LoadSceneMode.Single);
        }
    }
}
