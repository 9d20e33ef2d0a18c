/*
 * Idle input state: each Down fires a single shot, Press hands over to the Press state, and
 * Disable switches off input.
 */
using UnityEngine;

public class InputStateIdle : InputStateBase {

	public InputStateIdle (InputStateMachine theMachine) : base (theMachine) {

	}

	public override void OnEnter() {
		base.OnEnter ();
		addFunc (UserInputEvent.Disable, onStop);
		addFunc (UserInputEvent.Down, onDown);
		addFunc (UserInputEvent.Press, onPress);
	}
	
	void onDown(object para) {
		reqShoot ();
	}

	void onPress(object para) {
		_theMachine.changeState (InputStateMachine.State.Press);
	}
}
