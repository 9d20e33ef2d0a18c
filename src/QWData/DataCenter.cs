/*
 * Creates data modules and looks them up by type. addModule stores a new module in the type-keyed
 * container, registers it as a manager with the main controller, then calls its init. getModule
 * only looks up and never creates.
 */
using UnityEngine;
using ValbeRo;

namespace QWData
{
    public class DataCenter : ManagerBase<DataCenter, IDataCenter>, IDataCenter
    {
        ObjDictMgr<IDataModule> _dataMoudle = new ObjDictMgr<IDataModule>();

        public override void init() {
        }

        public T getModule<T>() where T : class, IDataModule, new() {
            return _dataMoudle.getModule<T>();
        }

        //data->manager
        public T addModule<T>() where T : class, IDataModule, new() {
            T module = _dataMoudle.addModule<T>();
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.addManager((IManager)module);
            // init runs after registration, so the module is already listed when it first clears
            // itself.
            module.init();
            return module;
        }

        ~DataCenter() {
        }
    }
}
