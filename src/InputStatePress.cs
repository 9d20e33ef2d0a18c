/*
 * Held-press state: it requests a shot on every update unless paused, and returns to Idle when the
 * Up event arrives.
 */
using UnityEngine;

public class InputStatePress : InputStateBase {

	public InputStatePress (InputStateMachine theMachine) : base (theMachine) {

	}

	public override void OnEnter() {
		base.OnEnter ();
		_isPause = false;
		addFunc (UserInputEvent.Disable, onStop);
		addFunc (UserInputEvent.Resume, onResume);
		addFunc (UserInputEvent.Pause, onPause);
		addFunc (UserInputEvent.Up, onUp);
	}
		
	public override void OnUpdate() {
		if (_isPause) {
			return;
		}
		reqShoot ();
	}

	/// <summary>
	/// Releasing the press ends continuous fire; Idle then waits for the next Down or Press.
	/// </summary>
	void onUp(object para) {
		_theMachine.changeState (InputStateMachine.State.Idle);
	}
}
