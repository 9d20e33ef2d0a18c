/*
 * Plays the base effect, then moves it to the given position.
 */
using UnityEngine;

public class TypeBombBodyEffect : BaseEffect
{
    public override void play(Vector3 pos, object parm = null)
    {
        base.play(pos, parm);
        this.transform.position = pos;
    }
}
