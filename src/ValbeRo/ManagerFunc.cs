/*
 * Dispatches lifecycle, login, connection and hall or game transition events to every registered
 * manager. addManager subscribes a manager's hook methods to one multicast delegate per event, and
 * removeManager takes them off. Each public hook then calls its delegate, which runs every
 * subscriber in the order it was added. The three connection hooks take server info and forward it
 * only when it is not null. init is not forwarded.
 */
using System;

namespace ValbeRo
{
	public class ManagerFunc : IManager,IManagerFunc
	{	
		protected Action 		releaseFunc	   	= null;				// 释放方法
		protected Action 		clearFunc	   	= null;				// 清除方法
		protected Action 		onLoginFunc	   	= null;				// 登录方法
		protected Action 		onLogoutFunc   	= null;				// 登出方法
		
		protected onFuncConnect onConnectFailedFunc 	= null;		// 连接失败方法
		protected onFuncConnect onConnectFunc 	= null;				// 连接成功方法
		protected onFuncConnect onDisconnectFunc= null;				// 断开连接方法
		
		protected Action 		enterHallFunc	   	= null;			// 进入大厅方法
		protected Action 		leaveHallFunc	   	= null;			// 离开大厅方法
		protected Action 		enterGameFunc	   	= null;			// 进入斗兽局方法
		protected Action 		leaveGameFunc		= null;			// 离开斗兽局方法
		
		public void addManager(IManager manager)
		{
			if (manager == null)
				return;
			
			// Removing first keeps a manager from being subscribed twice. Calling addManager again
			// for the same manager leaves exactly one entry on each delegate.
			removeManager(manager);
			
			releaseFunc += manager.release;
			
			clearFunc += manager.clear;
			
			onLoginFunc += manager.onLogin;
			
			onLogoutFunc += manager.onLogout;
			
			onConnectFailedFunc += manager.onConnectFailed;
			
			onConnectFunc += manager.onConnect;
			
			onDisconnectFunc += manager.onDisconnect;
			
			enterHallFunc += manager.enterHall;

			leaveHallFunc += manager.leaveHall;
			
			enterGameFunc += manager.enterGame;

			leaveGameFunc += manager.leaveGame;
		}
		
		public void removeManager(IManager manager)
		{
			if (manager == null)
				return;

			// Subtracting a handler that was never added leaves the delegate unchanged, so
			// removing an unregistered manager is harmless.
			releaseFunc -= manager.release;
			
			clearFunc -= manager.clear;
			
			onLoginFunc -= manager.onLogin;
			
			onLogoutFunc -= manager.onLogout;
			
			onConnectFailedFunc -= manager.onConnectFailed;
			
			onConnectFunc -= manager.onConnect;
			
			onDisconnectFunc -= manager.onDisconnect;
			
			enterHallFunc -= manager.enterHall;

			leaveHallFunc -= manager.leaveHall;
			
			enterGameFunc -= manager.enterGame;

			leaveGameFunc -= manager.leaveGame;
		}
		
		public virtual void release()
		{
			// Runs every subscribed manager's release in registration order. An exception in one
			// stops the managers after it from being called.
			if(releaseFunc != null)
				releaseFunc();
		}
		
		public virtual void clear()
		{
			if(clearFunc != null)
				clearFunc();
		}
		
		/// <summary>
		/// No init delegate is ever built in addManager, so registered managers' init is never
		/// reached through this dispatcher.
		/// </summary>
		public virtual void init()
		{

		}

		public virtual void onLogin()
		{
			if(onLoginFunc != null)
				onLoginFunc();
		}
		
		public virtual void onLogout()
		{
			if(onLogoutFunc != null)
				onLogoutFunc();
		}

		public virtual void onConnectFailed(ServInfo serv)
		{
			if(onConnectFailedFunc != null)
			{
				// When the server info is null, the whole broadcast is skipped, so subscribers
				// never receive null through these connection hooks.
				if(serv != null)
					onConnectFailedFunc(serv);
			}
		}

		public virtual void onConnect(ServInfo serv)
		{
			if(onConnectFunc != null)
			{
				if(serv != null)
					onConnectFunc(serv);
			}
		}
		
		public virtual void onDisconnect(ServInfo serv)
		{
			if(onDisconnectFunc != null)
			{
				if(serv != null)
					onDisconnectFunc(serv);
			}
		}
		
		public virtual void enterHall()
		{
			if(enterHallFunc != null)
				enterHallFunc();
		}
		
		public virtual void leaveHall()
		{
			if(leaveHallFunc != null)
				leaveHallFunc();
		}
		
		public virtual void enterGame()
		{
			if(enterGameFunc != null)
				enterGameFunc();
		}
		
		public virtual void leaveGame()
		{
			if(leaveGameFunc != null)
				leaveGameFunc();
		}
	}
}
