/*
 * Starts SDK initialisation and, on the init-finished event, registers an SDK log writer, logs an
 * InitSDk event and tells SdkManager that initialisation succeeded.
 */
using UnityEngine;

namespace ValbeRo
{
    public class InitSDKHandle : SDKHandle
    {
        public InitSDKHandle() : base()
        {
        }

        protected override void init()
        {
            typeEventType = TypeEventType.EVENT_INIT_FINISH;
            base.init();
        }

        protected override void callback(U3DTypeEvent evt)
        {
           base.callback(evt);

            // The writer is registered before the InitSDk event is written, so that event can
            // reach it.
            LogManager.instance.addEventWriter(new typeSdkLogWriter());
      

            ((IEventWriter)LogManager.instance).writeEvent("InitSDk");

            SdkManager.instance.InitSdKSucc();
        }

        public override void doHandle()
        {
            base.doHandle();
             U3DTypeSDK.Instance.InitSDK();
        }
    }
}
