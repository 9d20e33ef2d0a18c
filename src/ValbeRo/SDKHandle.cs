using UnityEngine;

namespace ValbeRo
{
	/// <summary>
	/// SDK对象的数据操作，素有经过此类
	/// </summary>
	public class SDKHandle : ISDKHandle
	{
		protected TypeEventType typeEventType;

		/// <summary>
		/// Each handle registers its callback as soon as it is made.
		/// </summary>
		public SDKHandle()
		{
			init();
		}
		
		/// <summary>
		/// Subclasses must set typeEventType before calling base.init, or the delegate is
		/// registered under the wrong event.
		/// </summary>
		protected virtual void init()
		{
			//初始化添加回掉
			U3DTypeSDK.Instance.AddEventDelegate (typeEventType, callback);
		}

		public virtual void doHandle()
		{

		}

		/// <summary>
		/// 回掉中移除监听
		/// </summary>
		protected virtual void callback(U3DTypeEvent evt)
		{
			// The listener is removed after the first matching event, so each handle receives one
			// result only.
			if (typeEventType == evt.evtType) {
				Debug.Log (string.Format ("Recieve call type:{0}", evt.evtType));
				U3DTypeSDK.Instance.RemoveEventDelegate (typeEventType);
			}
		}
	}

}
