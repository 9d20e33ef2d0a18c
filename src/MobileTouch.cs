/*
 * Turns each frame's touches into press, joystick and release callbacks. Every frame the touches
 * are sorted by phase into began, held and other lists. Then one branch fires at most one
 * callback: a new press, a release when nothing is held, a continuing press, or a new press built
 * from held touches. The _isPress and _isJoystick fields from TouchBase carry state between
 * frames, and the isOnJoyStick and isOnUI delegates are checked before any callback fires.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobileTouch : TouchBase
{
    /// <summary>
    /// Holds one phase group's touch positions for the current frame; Update clears and refills it.
    /// </summary>
    private class cilckParam
    {
        public List<Vector3> points = new List<Vector3>();   
        public void clear(){
            points.Clear();
        }

        public int count {
            get{
                return points.Count;
            }
        }

        public void addPoint(Vector3 point){
            points.Add(point);
        }

    }

    /// <summary>
    /// Began touches, moved or stationary touches, and touches in any other phase, in that order.
    /// </summary>
    cilckParam _downPt = new cilckParam(), _pressPt = new cilckParam(), _upPt = new cilckParam();
    public override void Update ()
    {
        int count =  Input.touchCount;        

        // All three lists are reset per frame, so onUp gets only a release from this frame.
        _downPt.clear();
        _pressPt.clear();
        _upPt.clear();

        for(int i=0;i<count;++i){
            Touch touch = Input.GetTouch(i);
            if(touch.phase == TouchPhase.Began){
                _downPt.addPoint(touch.position);
            }else if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary){
                _pressPt.addPoint(touch.position);
            }else{
                // Ended and Canceled both land here, so either one counts as a release point.
                _upPt.addPoint(touch.position);
            }
        }

        // A began touch starts a press only when none is active; otherwise this frame falls
        // through to the release and held checks.
        if(_downPt.count > 0 && !_isPress){
            for (int i = 0; i < _downPt.count; i++) {
                Vector3 pos = _downPt.points[i];
                // _isPress is set before the checks, so a touch on UI still marks the press as
                // started but fires no callback.
                _isPress = true;
                if(isOnJoyStick(pos)){
                    _isJoystick = true;
                    onJoyStickDown(pos);
                    return;
                }
                if(isOnUI(pos)){
                    return;
                }
            }
            // This is reached only when no began touch hit the joystick or UI, and the first began
            // touch becomes the down point.
            onDown(_downPt.points[0]);
            return;
        }

        // No held touch this frame ends the press, so onUp runs every idle frame.
        if(_pressPt.count <= 0){
            _isPress = false;
            _isJoystick = false;
            if(_upPt.points.Count > 0){
                onUp(_upPt.points[0]);
            }else{
                // When no touch ended this frame, the release point is Vector3.zero.
                onUp(Vector3.zero);
            }
            return;
        }

        // Once _isJoystick is set, the first held touch drives onJoyStickPress wherever it lies.
        if(_isPress){
            for (int i = 0; i < _pressPt.count; i++) {
                Vector3 pos = _pressPt.points[i];
                if(_isJoystick || isOnJoyStick(pos)){
                    onJoyStickPress(pos);
                    return;
                }
                if(isOnUI(pos)){
                    return;
                }
            }
            // No held touch is on the joystick or UI, so joystick mode ends and the first held
            // touch drives onPress.
            _isJoystick = false;
            onPress(_pressPt.points[0]);
            return;
        }

        // Held touches while no press is active are treated as a new press, with the same joystick
        // and UI checks as a began touch.
        for (int i = 0; i < _pressPt.count; i++) {
            Vector3 pos = _pressPt.points[i];
            _isPress = true;
            if(isOnJoyStick(pos)){
                _isJoystick = true;
                onJoyStickDown(pos);
                return;
            }
            if(isOnUI(pos)){
                return;
            }
        }

        _isJoystick = false;
        onDown(_pressPt.points[0]);
    }
}
