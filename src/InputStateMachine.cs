/*
 * Maps each State value to an input state object. Each object is created on first request and
 * reused after that. Each switch records the new value in curState and passes the object to the
 * base machine.
 */
using System.Collections.Generic;
using UnityEngine;
using ValbeRo;

public class InputStateMachine : StateMachine {
	public enum State : int {
		None = 0,
		Idle = 1,
		Disable = 2,
		Press = 3,
		AutoFire = 4,
	}
	public State curState { 
		get; 
		set; 
	}
	Dictionary<State, InputStateBase> _stateList = new Dictionary<State, InputStateBase>();

	public InputStateMachine(object theContext) : base(theContext) {
	}

	public InputStateBase changeState(State state) {
		// A state object is built only once, so any flags it holds persist in the object between
		// visits until its OnEnter resets them.
		if (_stateList.ContainsKey(state) == false) {
			switch (state) {
			case State.Idle:
				_stateList[state] = new InputStateIdle(this);
				break;
			case State.Disable:
				_stateList[state] = new InputStateDisable(this);
				break;
			case State.Press:
				_stateList[state] = new InputStatePress(this);
				break;
			case State.AutoFire:
				_stateList[state] = new InputStateAutoFire(this);
				break;
			// None, or any unlisted value, returns null and leaves curState and the active state
			// unchanged.
			default:
				return null;
			}
		}
		curState = state;
		InputStateBase theState = _stateList[state];
		onChageState (theState);
		return theState;
	}
}
