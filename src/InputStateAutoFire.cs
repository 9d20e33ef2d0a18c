/*
 * Fires one shot per update while paused by neither the Pause event nor StopAuto. InitAuto lifts
 * the StopAuto hold, and Disable moves the machine to its disabled state.
 */
using UnityEngine;
using ValbeRo;

public class InputStateAutoFire : InputStateBase {
	/// <summary>
	/// This flag is kept apart from the base pause flag, so Resume does not lift a StopAuto hold;
	/// both flags are cleared on entry.
	/// </summary>
	private bool _isAutoPause = false;



	public InputStateAutoFire (InputStateMachine theMachine) : base (theMachine) {
	}

	public override void OnEnter() {
		base.OnEnter ();
		_isAutoPause = false;
		addFunc (UserInputEvent.Disable, onStop);
		addFunc (UserInputEvent.StopAuto, onAutoPause);
		addFunc (UserInputEvent.InitAuto, onAutoResume);
		addFunc (UserInputEvent.Resume, onResume);
		addFunc (UserInputEvent.Pause, onPause);
	}

	void onAutoResume(object para) {
		_isAutoPause = false;
	}

	void onAutoPause(object para) {
		_isAutoPause = true;
	}

	public override void OnUpdate() {
		if (_isPause) {
			return;
		}
		if (_isAutoPause) {
			return;
		}
		reqShoot ();
	}
}
