/*
 * Base class for data modules with a lazily resolved singleton for each type. instance first
 * reuses the cached object, then asks DataCenter for an existing module, and only then has
 * DataCenter create one, which runs init and so clear. instanceNotAuto returns the cached value
 * without creating anything. The lifecycle hooks are empty virtuals for subclasses to override.
 */
using QWUI;
using ValbeRo;

namespace QWData
{
    public class DataModule<T> : IDataModule, ValbeRo.IManager where T : class, IDataModule, new()
    {

        /// <summary>
        /// Static fields are separate for each closed generic type, so each module type T has its
        /// own cached instance.
        /// </summary>
        static T s_instance = null;
        public static T instanceNotAuto
        {
            get
            {
                return s_instance;
            }
        }
        public static bool isCreatedInstance()
        {
            return !DataModule<T>.s_instance.IsNullOrDestroyed();
        }
        public static T instance
        {
            get
            {
                if (DataModule<T>.s_instance.IsNullOrDestroyed())
                {
                    DataModule<T>.s_instance = DataCenter.instance.getModule<T>();
                    if (DataModule<T>.s_instance.IsNullOrDestroyed())
                    {
                        DataModule<T>.s_instance = DataCenter.instance.addModule<T>();
                    }
                }

                return DataModule<T>.s_instance;
            }
        }

        /// <summary>
        /// When the module is finalized, it is removed from the main controller's manager list.
        /// </summary>
        ~DataModule()
        {
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.removeManager(this);
        }

        public virtual void init()
        {
            clear();
        }

        public virtual void release()
        {
        }

        public virtual void clear()
        {
        }

        public virtual void onLogin()
        {
        }
        
        public virtual void onLogout()
        {
        }
        public virtual void onConnectFailed(ValbeRo.ServInfo serv)
        {
        }
        public virtual void onConnect(ValbeRo.ServInfo serv)
        {
        }
        public virtual void onDisconnect(ValbeRo.ServInfo serv)
        {
        }

        public virtual void enterHall() {
        }
        public virtual void leaveHall() {
        }

        public virtual void enterGame() {
        }
        public virtual void leaveGame() {
        }

    }
}
