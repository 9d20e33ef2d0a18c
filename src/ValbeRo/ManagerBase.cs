/*
 * Generic manager base that gives each manager type a static instance taken from the main
 * controller's manager list. The instance is added to that list when the lookup finds none.
 * Subclasses override the empty virtual lifecycle and connection hooks.
 */
namespace ValbeRo
{
	public class ManagerBase<T,IT> : IManager where T:class, IT, IManager, new()
	{
		public static IT instance
		{
			get
			{
				// The static field is separate for each closed T and IT pair, so every manager
				// type resolves and caches its own instance.
				if (s_instance.IsNullOrDestroyed())
				{
					s_instance = SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.mgrList.getIManager<T,IT>();

					if (s_instance.IsNullOrDestroyed())
						s_instance= SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.mgrList.addManager<T>();
				}
					
				return s_instance;
			}
		}
		
		public static bool isCreatedInstance()
		{
			return !s_instance.IsNullOrDestroyed();
		}
		
		private static IT s_instance = default(IT);
		
		/// <summary>
		/// On finalization it unsubscribes this manager from the shared hook dispatcher.
		/// </summary>
		~ManagerBase()				
		{
			SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.mgrFunc.removeManager(this);
		}

		public virtual void onCreate()
		{

		}

		public virtual void init()
		{
			// Initialising resets through clear, so overriding clear also changes what init does.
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

		public virtual void onConnectFailed(ServInfo serv)
		{			

		}

		public virtual void onConnect(ServInfo serv)
		{
	
		}

		public virtual void onDisconnect(ServInfo serv)
		{			

		}

		public virtual void enterHall()
		{			

		}

		public virtual void leaveHall()
		{			
			
		}

		public virtual void enterGame()
		{			
			
		}
		
		public virtual void leaveGame()
		{			
			
		}
	}
}
