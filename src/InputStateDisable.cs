/*
 * Disabled input state: it reacts only to Init, which returns the machine to Idle.
 */
using UnityEngine;

public class InputStateDisable : InputStateBase {

	public InputStateDisable (InputStateMachine theMachine) : base (theMachine) {

	}

	public override void OnEnter() {
		base.OnEnter ();

		addFunc (UserInputEvent.Init, onInit);
	}
}
