/*
 * Generic base for per-scene controllers that wires each one into the app when Unity wakes it.
 * Awake records the instance, makes it MainController's current controller, finds its window
 * manager, runs the subclass onAwake hook, then registers onBack with CancelManager. OnDestroy
 * runs onRelease and unregisters that handler, and by default the back action asks MainController
 * to quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ValbeRo
{
    /// <summary>
    /// ControllerBase 
    /// 不能使用awake与onDestory，用onAwake与onRelease 方法
    /// </summary>
    public class ControllerBase<T> : QWMonoBehaviour, IController where T : ControllerBase<T>
    {
        static T s_instance = null;
        public static T instance { get { return s_instance; } }

        protected IWindowManager _uiMgr;
        protected ValbeRo.SCENE _nextScene = SCENE.NONE;
        public SCENE nextScene { get { return _nextScene; } }

        protected Canceler _cancer = null;
        protected Transform _CoinTrans;
        public Transform CoinTrans
        {
            get { return _CoinTrans; }
        }

        #region MonoBehvior
        void Awake()
        {
            // Only the first controller of this type to wake becomes the static instance; a later
            // one leaves it unchanged.
            if (s_instance == null)
            {
                s_instance = this as T;
            }

            // MainController then reads this controller's window manager and nextScene; the guard
            // lets a scene wake without a MainController.
            if (MainController.instance != null)
            {
                MainController.instance.curController = this as T;
            }
            // Stays null if that child path is missing, and createWindow then returns null.
            _uiMgr = UITools.findChild<WindowManager>(_transform, "Windows/WindowMgr");

            onAwake();

            // The returned canceler is kept so OnDestroy can unregister this handler.
            _cancer = CancelManager.instance.Register(onBack);
        }

        void Start()
        {
            onStart();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            onRelease();

            // Unregisters only when a CancelManager instance exists.
            if (CancelManager.isCreatedInstance())
            {
                CancelManager.instance.UnRegister(_cancer);
            }
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        protected virtual void onRelease()
        {
        }

        /// <summary>
        /// 激活
        /// </summary>
        override protected void onStart()
        {
        }

        public static bool isCreatedInstance()
        {
            // True for both a never-set and a destroyed instance.
            return !SystemObjectEx.IsNullOrDestroyed(s_instance);
        }

        /// <summary>
        /// WindowManager
        /// </summary>
        public IWindowManager windowMgr
        {
            get
            {
                return _uiMgr;
            }
        }

        /// <summary>
        /// 在awake执行后执行
        /// </summary>
        protected override void onAwake()
        {
        }

        /// <summary>
        /// 创建window
        /// </summary>
        public WindowBase createWindow<T1>() where T1 : WindowBase
        {
            if (_uiMgr != null)
            {
                return _uiMgr.createWindow<T1>(false, null);
            }

            return null;
        }

        /// <summary>
        /// 按返回键处理
        /// </summary>
        protected virtual void onBack()
        {
            // With the default argument, quitGame shows a confirmation unless the SDK handles the
            // exit itself.
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.quitGame();
        }
    }
}
