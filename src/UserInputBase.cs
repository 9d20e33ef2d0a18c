/*
 * Forwards its input actions to an InputStateMachine as events, so what an action does depends on
 * the machine's current state. Awake builds the machine and sets it to Disable before onAwake
 * runs. Update ticks the machine once per frame. The state property reads or changes the machine's
 * current state directly.
 */
using UnityEngine;
using ValbeRo;

public class UserInputBase : QWMonoBehaviour, IUserInput {

	protected  InputStateMachine _state;
	void Awake ()
	{
		_state = new InputStateMachine(this);
		_state.changeState(InputStateMachine.State.Disable);
		onAwake();
	}

    protected override void onAwake ()
    {
        base.onAwake ();
    }

    public void OnEvent(UserInputEvent eventId, object param) {
		_state.OnEvent(eventId,param);
	}

	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		_state.Update();
	}

	public virtual void pause(){
		_state.OnEvent(UserInputEvent.Pause,null);
	}

	public virtual void resume(){
		_state.OnEvent(UserInputEvent.Resume,null);
	}

	public virtual void init(){
		_state.OnEvent(UserInputEvent.Init, null);
	}

	public virtual void up(){
		_state.OnEvent(UserInputEvent.Up,null);
	}

	public virtual void down(Vector3 point){
		_state.OnEvent(UserInputEvent.Down, point);
	}

	public virtual void press(Vector3 point){
		_state.OnEvent(UserInputEvent.Press, point);
	}

	protected void clear(){
		_state.OnEvent(UserInputEvent.Disable, null);
	}

	/// <summary>
	/// This is the public route to clear, which sends Disable.
	/// </summary>
	public void release(){
		clear();
	}

	/// <summary>
	/// The flag is broadcast first. The state then changes before InitAuto or StopAuto is sent, so
	/// the machine handles the event in its new state.
	/// </summary>
	public void setAutoFire(bool flag){
		EventSystem.sendEvent(Event_GAME.autoFire, flag);
		if(flag){
			state = InputStateMachine.State.AutoFire;
			_state.OnEvent(UserInputEvent.InitAuto, null);
		}else{
			state = InputStateMachine.State.Idle;
			_state.OnEvent(UserInputEvent.StopAuto, null);
		}
	}
	
	public ISeatInfo userSeat{
		get;
		set;
	}

	public UserInputType type{
		get;
		set;
	}

	public InputStateMachine.State state{
		get{
			return _state.curState;
		}
		set{
			_state.changeState(value);
		}
	}
}
