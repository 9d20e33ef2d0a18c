/*
 * Holds the shared press flags and the delegate hooks that the touch sources call from Update.
 */
using UnityEngine;
using ValbeRo;

public class TouchBase{
	protected bool _isPress;
	public touchFunc isOnUI, isOnJoyStick;
	protected bool _isJoystick;
	public touchFunc onDown, onPress,onJoyStickDown,onJoyStickPress,onUp;
    public virtual void Update(){}
}
