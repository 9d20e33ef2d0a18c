/*
 * Input device contract: it holds a state machine state and an input type, and handles down, press
 * and up by point. It also supports init, pause, resume and auto fire.
 */
using UnityEngine;

public interface IUserInput
{
    InputStateMachine.State state { get; set; }
    void setAutoFire(bool flag);
    void pause();
    void resume();
    void init();
    void up();
	void down(Vector3 point);
    void press(Vector3 point);
    UserInputType type
    {
        get;
        set;
    }
}
