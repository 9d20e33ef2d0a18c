/*
 * Draws a line effect between two points and places the child Body/LightPoint at the end point.
 */
using UnityEngine;
using DG.Tweening;

public class TypeBombEffect : BaseEffect
{
    private LineRenderer lineRenderer;
    private Transform target;

    protected override void onAwake()
    {
        this.target = transform.FindChild("Body/LightPoint");
        lineRenderer = GetComponentInChildren<LineRenderer>();
    }

    public override void play(Vector3 from, Vector3 to, object parm = null)
    {
        base.play(from, to, parm);
        target.position = to;
        // Index 0 holds the start and index 1 the target.
        lineRenderer.SetPositions(new Vector3[] {from, to});
    }
}
