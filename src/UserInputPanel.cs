/*
 * Routes touch events from a MobileTouch, polled each frame, to one of three input handlers:
 * touch, left stick or right stick. Each callback sets curInput to the touch handler or the
 * enabled stick before forwarding down, press or up. The curInput setter applies auto-fire, copies
 * state from the old handler, pauses it and resumes the new one. Awake must run first, since it
 * creates the handlers and the MobileTouch that Start, Update and showJoyStick use.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using ValbeRo;
using QWData;

public class UserInputPanel : QWMonoBehaviour,IUserInputMgr {

    TouchBase _touch;

    IUserInput _touchInput;

    IUserInput _curInput;
    public IUserInput curInput
    {
        get
        {
            // On first read this falls back to the touch handler, so callers get touch input until
            // something else is assigned.
            if (_curInput == null)
            {
                _curInput = _touchInput;
            }
            return _curInput;
        }
        set
        {
            // Assigning null resets to touch and reapplies auto-fire, but it neither copies state
            // nor pauses the previous handler.
            if (value == null)
			{
				_curInput = _touchInput;
				curInput.setAutoFire(_autoFire);
			}
			else
			{
				// Assigning a handler of the same type is a no-op, so repeated press calls do not
				// pause and resume the same handler each time.
				if (_curInput != null && _curInput.type == value.type)
				{
					return;
				}

				// Runs on every effective switch so the new input always matches the panel's auto-fire
				// flag; done before the state hand-over so the transferred state is kept.
				value.setAutoFire(_autoFire);

				if (_curInput != null)
				{
					value.state = _curInput.state;
					_curInput.pause();
				}

				_curInput = value;
				_curInput.resume();
			}
        }
    }

    IJoyStick _curJoystick;

    JoystickInput _leftJoyStick;

    JoystickInput _rightJoyStick;

    bool _autoFire;
    public bool autoFire
    {
        get
        {
            return _autoFire;
        }
        set
        {
            _autoFire = value;
            // The flag is applied only to the current handler; other handlers receive it when the
            // curInput setter switches to them.
            curInput.setAutoFire(_autoFire);
        }
    }

    void Awake()
    {
        // Each handler is created only if its child transform exists. A missing child leaves its
        // field null.
        Transform touch = _transform.FindChild("Touch");
        if (touch != null)
        {
            _touchInput = touch.gameObject.AddComponent<TouchInput>();
            _touchInput.type = UserInputType.Touch;
        }

        Transform leftStick = _transform.FindChild("LeftJoyStick");
        if (leftStick != null)
        {
            _leftJoyStick = leftStick.gameObject.AddComponent<JoystickInput>();
            _leftJoyStick.type = UserInputType.LeftJoystick;
        }

        Transform rightStick = _transform.FindChild("RightJoyStick");
        if (rightStick != null)
        {
            _rightJoyStick = rightStick.gameObject.AddComponent<JoystickInput>();
            _rightJoyStick.type = UserInputType.RightJoystick;
        }

        // The MobileTouch receives the hit tests and callbacks as delegates, and Update forwards
        // each frame to it.
        _touch = new MobileTouch();
        _touch.isOnUI = isOnUI;
        _touch.isOnJoyStick = isOnJoystick;
        _touch.onDown = onDown;
        _touch.onPress = onPress;
        _touch.onUp = onUp;
        _touch.onJoyStickDown = onJoystickDown;
        _touch.onJoyStickPress = onJoystickPress;
        readJoyStickConfig();
    }

    void Start()
    {
        curInput.init();
    }

    void readJoyStickConfig()
    {
        JoyStickType joystickType = SettingManager.instance.GetCurInputType;
        showJoyStick(joystickType);
    }

    public void showJoyStick(JoyStickType type)
    {
        // At most one stick ends up enabled and stored in _curJoystick. Any type other than Left
        // or Right leaves both sticks disabled and _curJoystick null.
        _curJoystick = null;

        _leftJoyStick.isEnable = type == JoyStickType.Left;
        if (_leftJoyStick.isEnable)
        {
            _curJoystick = _leftJoyStick;
        }

        _rightJoyStick.isEnable = type == JoyStickType.Right;
        if (_rightJoyStick.isEnable)
        {
            _curJoystick = _rightJoyStick;
        }
    }

    void Update()
    {
        _touch.Update();
    }

    public bool isOnUI(Vector3 point)
    {
        // Without an active EventSystem, no point counts as UI. Otherwise any raycast hit at the
        // point counts.
        if (UnityEngine.EventSystems.EventSystem.current == null)
            return false;
        PointerEventData pEvent = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        pEvent.position = new Vector2(point.x, point.y);

        List<RaycastResult> results = new List<RaycastResult>();
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(pEvent, results);

        return results.Count > 0;
    }

    public bool isOnJoystick(Vector3 point)
    {
        if (_curJoystick == null)
        {
            return false;
        }
        return _curJoystick.inSelf(point);
    }
    public bool onJoystickDown(Vector3 point)
    {
        // If no stick is enabled, _curJoystick is null and the setter falls back to touch, so
        // touch receives the down.
        curInput = _curJoystick;
        curInput.down(point);
        return true;
    }

    public bool onJoystickPress(Vector3 point)
    {
        curInput = _curJoystick;
        curInput.press(point);
        return true;
    }

    public bool onDown(Vector3 point)
    {
        curInput = _touchInput;
        curInput.down(point);
		// Only the touch down raises UserTouchInput with the point; the joystick down does not.
		ValbeRo.EventSystem.sendEvent(Event_GAME.UserTouchInput, point);
		return true;
    }

    public bool onPress(Vector3 point)
    {
        curInput = _touchInput;
        curInput.press(point);
        return true;
    }

    public bool onUp(Vector3 point)
    {
        // The active handler receives up before control returns to touch, so a stick release
        // reaches the stick.
        curInput.up();
        curInput = _touchInput;
        return true;
    }

    public void resume()
    {
        // When switching back from a stick, the setter already resumes touch, so touch is resumed
        // twice here; pause() resumes touch and then pauses it.
        curInput = _touchInput;
        curInput.resume();
    }

    public void pause()
    {
        curInput = _touchInput;
        curInput.pause();
    }

    public void init()
    {
        curInput = _touchInput;
        curInput.init();
    }
}
