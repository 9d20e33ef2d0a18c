/*
 * Keeps one static instance per closed generic type in four abstract MonoBehaviour bases: the
 * first component to run Awake is stored and gets Init, and a later one destroys itself while an
 * instance is held. SingletonMonoBehavior counts components through Awake and OnDestroy and clears
 * the instance when the count returns to zero. The NoDestroy variants keep the stored component's
 * GameObject across scene loads and never clear the slot. The two-parameter forms expose the
 * instance as T2.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ValbeRo
{
    // UtilityComponent = unity component + unity lib + other unity_utils stuff, not application specific.
    public abstract class SingletonMonoBehavior<T> : QWMonoBehaviour where T : SingletonMonoBehavior<T>
    {
        /// <summary>
        /// Static fields are separate for each closed generic type, so every subclass T has its own
        /// slot.
        /// </summary>
        private static T s_instance;
        public static T instance
        {
            get
            {
                return SingletonMonoBehavior<T>.s_instance;
            }
        }

		protected SingletonMonoBehavior(){}

        private void Awake()
        {
            if( s_instance == null )
            {
                s_instance = this as T;
                ( (SingletonMonoBehavior<T>)s_instance ).Init();
                instance_count++;
            }
            else
            {
				// The duplicate is counted as well because its Destroy later runs OnDestroy, which
				// decrements; without this increment the count could reach zero and clear the live
				// instance.
				Destroy(this);
                instance_count++;
            }
        }

        public static bool isCreatedInstance()
        {
            return !SystemObjectEx.IsNullOrDestroyed( s_instance );
        }

        private static int instance_count = 0;
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Each Awake added one, so the count reaches zero only after every counted component
            // has been destroyed, and only then is the slot cleared.
            instance_count--;
            if( instance_count == 0 )
            {
                s_instance = null;
            }
        }
        
        /// <summary>
        /// Override for setup; it runs once, inside Awake, on the component stored as the instance.
        /// </summary>
        protected virtual void Init() { }
    }


    // UtilityComponent = unity component + unity lib + other unity_utils stuff, not application specific.
    public abstract class SingletonMonoBehavior<T1, T2> : QWMonoBehaviour where T1 : SingletonMonoBehavior<T1, T2>, T2
    {
        private static T1 s_instance;
        /// <summary>
        /// Typed as T2 so callers reach the instance through T2; the constraint on T1 makes the
        /// conversion from T1 valid.
        /// </summary>
        public static T2 instance
        {
            get
            {
                return SingletonMonoBehavior<T1, T2>.s_instance;
            }
        }

		protected SingletonMonoBehavior(){}
        private void Awake()
        {
            if( SystemObjectEx.IsNullOrDestroyed( s_instance ) )
            {
                s_instance = this as T1;
                ( (SingletonMonoBehavior<T1, T2>)s_instance ).Init();
                instance_count++;
            }
            else
            {
                Destroy( this );
                instance_count++;
            }
        }

        public static bool isCreatedInstance()
        {
            return !SystemObjectEx.IsNullOrDestroyed( s_instance );
        }

        private static int instance_count = 0;
        protected override void OnDestroy()
        {
            base.OnDestroy();
            instance_count--;
            // Uses less-or-equal and resets the count, so the count is back at zero before the
            // next Awake.
            if( instance_count <= 0 )
            {
                s_instance = null;
                instance_count = 0;
            }
        }

        protected virtual void Init() { }
    }


    public abstract class SingletonMonoBehaviorNoDestroy<T1, T2> : QWMonoBehaviour where T1 : class, T2
    {
        private static T2 s_instance;
        public static T2 instance
        {
            get
            {
                return SingletonMonoBehaviorNoDestroy<T1, T2>.s_instance;
            }
        }

		protected SingletonMonoBehaviorNoDestroy(){}
        public static bool isCreatedInstance()
        {
            return !SystemObjectEx.IsNullOrDestroyed( s_instance );
        }

        void Awake()
        {
            if( s_instance != null )
            {
                Destroy( this );
                return;
            }

            // Marks the whole GameObject, not just this component, to persist across scene loads;
            // the early return above keeps duplicates out of this step.
            DontDestroyOnLoad( gameObject );
            s_instance = this as T1;

            Init();
        }

        protected virtual void Init(){}
    }

    public abstract class SingletonMonoBehaviorNoDestroy<T> : QWMonoBehaviour where T : SingletonMonoBehaviorNoDestroy<T>
    {
        private static T s_instance;
        public static T instance
        {
            get
            {
                return SingletonMonoBehaviorNoDestroy<T>.s_instance;
            }
        }

		protected SingletonMonoBehaviorNoDestroy(){}

        void Awake()
        {
            if( ( s_instance == null ) == false )
            {
                Destroy( this );
            }
            else
            {
                DontDestroyOnLoad( gameObject );
                s_instance = this as T;
                Init();
            }
        }

        public static bool isCreatedInstance()
        {
            return !SystemObjectEx.IsNullOrDestroyed( s_instance );
        }

        protected virtual void Init()
        {
        }
    }
}
