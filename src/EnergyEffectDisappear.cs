/*
 * Places an energy-vanish effect at a seat's gun point, shrunk to a fixed scale and turned to
 * match the gun's aim.
 */
using ValbeRo;
using UnityEngine;
using DG.Tweening;

public class EnergyEffectDisappear : BaseEffect
{
    protected override void onAwake()
    {
    }

    public override void play(ISeatInfo seatInfo) 
	{
        base.play(seatInfo);
        transform.position = seatInfo.gunPoint;
        // Uniform scale of 4/288, about 0.0139 on every axis.
        const float f = 4.0f / 288.0f;
        transform.localScale = new Vector3(f, f, f);
        var angle = seatInfo.theGun.getDirect();
        Vector3 rot = transform.localEulerAngles;
        rot.z = GlobalTool.angle(angle);
        // A zero-length DORotate applies the new z angle at once, keeping the current x and y.
        transform.DORotate(rot, 0f);
	}

}
