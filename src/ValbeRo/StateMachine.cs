/*
 * Runs one CState at a time and routes enum-keyed events to handlers that the current state
 * registered. Every state change clears all handlers and exits the old state. It then binds the
 * new state to this machine and calls its OnInit and OnEnter, so states register handlers from
 * those hooks on each entry.
 */
using System.Collections.Generic;

namespace ValbeRo
{
    public abstract class CState
    {
        public int id { get; set; }
        public StateMachine theMachine { get; set; }
        /// <summary>
        /// Handlers added while theMachine is still null are silently dropped; onChageState sets it
        /// only when the machine switches to this state.
        /// </summary>
        public void addFunc(System.Enum eventId, StateMachine.OnEventFunc func)
        {
            if (theMachine != null)
            {
                theMachine.addEventFunc(eventId, func);
            }
        }
        public virtual void OnInit() { }
        public virtual void OnEnter() { }
        public virtual void OnUpdate() { }
        public virtual void OnExit() { }
    }

    public class StateMachine
    {
        public delegate void OnEventFunc(object param);

        protected CState _CurState;
        protected Dictionary<System.Enum, OnEventFunc> _eventFuncList = new Dictionary<System.Enum, OnEventFunc>();

        /// <summary>
        /// theContext is the owner the states reach through getContext.
        /// </summary>
        public StateMachine(object theContext)
        {
            _context = theContext;
        }

        /// <summary>
        /// Returns null both when no state is set and when the current state is not a T.
        /// </summary>
        public T getCurState<T>() where T:CState
        {
            if(_CurState == null)
            {
                return default(T);
            }
            return _CurState as T;
        }

        private object _context;
        public T getContext<T>() where T:class
        {
            return _context as T;
        }

        protected void onChageState(CState state)
        {
            if(state == null || state == _CurState)
            {
                return;
            }

            // Because the handlers are cleared first, none are left while the old state's OnExit
            // runs.
            _eventFuncList.Clear();

            if(_CurState != null)
            {
                _CurState.OnExit();              
            }

            state.theMachine = this;

            _CurState = state;

            // OnInit runs on every entry, not just the first, and after theMachine is assigned, so
            // addFunc works inside it.
            state.OnInit();
            state.OnEnter();
        }

        public void addEventFunc(System.Enum eventId,OnEventFunc func)
        {
            if (_eventFuncList == null)
                _eventFuncList = new Dictionary<System.Enum, OnEventFunc>();
            // The indexer keeps one handler per event id; a second add for the same id replaces
            // the first.
            _eventFuncList[eventId] = func;
        }

        public void Update()
        {
            if (_CurState != null)
            {
                _CurState.OnUpdate();
            }
        }

        public void OnEvent(System.Enum eventId, object param = null)
        {
            if (_CurState == null)
                return;
            if (_eventFuncList == null || !_eventFuncList.ContainsKey(eventId))
                return;
            OnEventFunc func = _eventFuncList[eventId];

            func?.Invoke(param);
        }
    }

    
}
