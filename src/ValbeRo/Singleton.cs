namespace ValbeRo
{
    /// <summary>
    /// Plain-class singleton: the instance is made on first use and init runs once on it.
    /// </summary>
    public class Singleton<T> where T : Singleton<T>, new()
    {
        private static T s_instance;

        public static T instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new T();
                    s_instance.init();
                }
                return s_instance;
            }
        }

        public static bool isCreatedInstance()
        {
            return s_instance != null;
        }

        protected virtual void init()
        {
        }
    }

    /// <summary>
    /// Plain-class singleton reached through its interface IT.
    /// </summary>
    public class Singleton<T, IT> : Singleton<T> where T : Singleton<T, IT>, IT, new()
    {
        public static new IT instance
        {
            get { return Singleton<T>.instance; }
        }
    }
}
