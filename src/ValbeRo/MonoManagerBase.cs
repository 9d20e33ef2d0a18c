/*
 * Base for MonoBehaviour managers that keeps one cached instance per T. The instance getter asks
 * MainController's manager list for an existing T and has the list create one if there is none,
 * but only while MainController exists. Awake registers the component for the login, connect and
 * hall or game hooks, and OnDestroy unregisters it. init calls clear, and release removes the list
 * entry and destroys the GameObject.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace ValbeRo
{
    public class MonoManagerBase<T, IT> : QWMonoBehaviour, IManager where T : QWMonoBehaviour, IManager, IT
    {
        /// <summary>
        /// This static is separate for each closed generic type, so every T keeps its own cache.
        /// </summary>
        private static IT s_instance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isCreatedInstance()
        {
            return (!SystemObjectEx.IsNullOrDestroyed(s_instance));
        }

        public static IT instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // IsNullOrDestroyed also treats a destroyed Unity object as missing, so the
                // instance is fetched again or recreated; without MainController the cached value,
                // possibly null, is returned.
                if (SystemObjectEx.IsNullOrDestroyed(s_instance) && MainController.isCreatedInstance())
                {
                    s_instance = MainController.instance.mgrList.getMonoIManager<T, IT>();
                    if (SystemObjectEx.IsNullOrDestroyed(s_instance))
                    {
                        s_instance = MainController.instance.mgrList.addMonoManager<T>();
                    }
                }

                return s_instance;
            }
        }
        // Use this for initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Awake()
        {
            // onAwake runs before the manager is registered for hooks.
            onAwake();
            MainController.instance.mgrFunc.addManager(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // When MainController no longer exists, the unregister call is skipped.
            if (MainController.isCreatedInstance())
            {
                MainController.instance.mgrFunc.removeManager(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void onAwake()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void init()
        {
            // init resets state through clear, which subclasses override.
            clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void release()
        {
            // The entry is removed from the list first; Object.Destroy takes effect at the end of
            // the frame, and OnDestroy then unregisters the hooks.
            MainController.instance.mgrList.removeMonoManager<T>();
            Object.Destroy(gameObject);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void clear()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onLogin()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onLogout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onConnectFailed(ServInfo serv)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onConnect(ServInfo serv)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onDisconnect(ServInfo serv)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void enterHall()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void leaveHall()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void enterGame()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void leaveGame()
        {
        }
    }
}
