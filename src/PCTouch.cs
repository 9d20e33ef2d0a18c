/*
 * Drives the same callbacks from the left mouse button. A press starts on the joystick or outside
 * UI, continues while the button is held, and ends once on release.
 */
using UnityEngine;

public class PCTouch : TouchBase
{
    /// <summary>
    /// This is the last held position, so onUp gets the point where the button was let go.
    /// </summary>
    Vector3 point;
    public override void Update ()
    {
        if(Input.GetMouseButton(0)){
            point = Input.mousePosition;
			if (_isPress){
				if(_isJoystick || isOnJoyStick(point)){
					_isJoystick = true;
					onJoyStickPress(point);
				}else{
					onPress(point);
				}
			}
			else
			{
				if(!isOnJoyStick(point)){
					if(isOnUI(point)){
						return;
					}
					_isPress = true;
					_isJoystick = false;
					onDown(point);
				}else{
					_isPress = true;
					_isJoystick = true;
					onJoyStickDown(point);
				}
			}
		}
        else if(_isPress)
        {
            _isPress = false;
            _isJoystick = false;
            onUp(point);
        }
    }

    
}
