/*
 * Input manager contract holding the current input and an auto fire flag, with pause, resume, init
 * and joystick display by JoyStickType.
 */
using UnityEngine;

public interface IUserInputMgr
{
    void resume();
	void pause();
    void init();
    IUserInput curInput
    {
        get;
        set;
    }
    bool autoFire
    {
        get;
        set;
    }
    void showJoyStick(JoyStickType type);
}
