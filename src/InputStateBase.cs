/*
 * Shared base for the input states. It stamps the entry time, clears the pause flag on every entry
 * and offers handlers that switch the machine to Disable or Idle. It also sends shot requests to
 * the shoot manager and reacts when the balance is too low.
 */
using UnityEngine;
using ValbeRo;

public class InputStateBase : CState {
	protected InputStateMachine _theMachine;
	protected float _stateTime;
	protected bool _isPause = false;

	public InputStateBase(InputStateMachine theMachine) {
		_theMachine = theMachine;
	}

	protected void onPause(object para) {
		_isPause = true;
	}

	protected void onResume(object para) {
		_isPause = false;
	}

	public override void OnEnter() {
		_stateTime = Time.fixedTime;
		base.OnEnter ();
		// This is cleared after base entry, so a state that is re-entered always starts unpaused
		// even if it was left while paused.
		_isPause = false;
	}


	protected void onStop(object para) {
		_theMachine.changeState (InputStateMachine.State.Disable);
	}

	protected void onInit(object para) {
		_theMachine.changeState (InputStateMachine.State.Idle);
	}

	/// <summary>
	/// Returns true only on Succ; other failures besides low balance are silently ignored.
	/// </summary>
	protected bool reqShoot() {
		GameShootManager.RESULT result = Singleton<GameShootManager, IGameShootManager>.instance.reqShoot ();
		switch (result) {
		case GameShootManager.RESULT.Succ:
			return true;
		case GameShootManager.RESULT.NotEnoughBalance:
			onNotEnoughBalance ();
			break;
		}
		return false;
	}

	protected void onNotEnoughBalance() {
		// If stepping back to the previous gun fails, auto-fire is switched off on the current
		// input and the dole manager is shown; otherwise the lower gun is kept and nothing else
		// changes.
		bool flag = ChangeGunMgr.changePreGun ();
		if(!flag){
			ControllerBase<GameController>.instance.inputMgr.curInput.setAutoFire (false);
			ManagerBase<DoleManager, IDoleManager>.instance.show ();
		}
	}
}
