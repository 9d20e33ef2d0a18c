/*
 * Aims the local player's gun at each down and press point before handing the point to the base
 * class.
 */
using UnityEngine;

public class TouchInput : UserInputBase
{
    public override void down (Vector3 point)
    {        
        GameController.instance.userSeatMgr.getSelfSeat().theGun.setDirect(getDirect(point), false);
        base.down (point);
    }

    public override void press (Vector3 point)
    {        
        GameController.instance.userSeatMgr.getSelfSeat().theGun.setDirect(getDirect(point), false);
        base.press (point);
    }

    /// <summary>
    /// The Vector2 becomes a Vector3 with z 0, so it maps to zero distance from the UI camera. The
    /// world result is then cut back to x and y.
    /// </summary>
    private Vector2 getDirect(Vector3 point){
        Vector2 np = new Vector2(point.x, point.y);
        Vector2 dir = GameController.instance.theUICamera.ScreenToWorldPoint(np);
        return dir;
    }
}
