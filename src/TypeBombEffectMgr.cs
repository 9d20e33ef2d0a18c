/*
 * Plays one body effect at a center position and one line effect from that center to each listed
 * position, using effects from the TypeBombEffect resource folder.
 */
using System.Collections.Generic;
using UnityEngine;

public class TypeBombEffectMgr : BaseEffectMgr, ITypeBombEffectMgr
{
    protected override void onAwake()
    {
        base.onAwake();
        this._resPath = "GameScene/TypeBombEffect/";
    }

    public void play(Vector3 position, List<Vector3> positionsList)
    {
        TypeBombBodyEffect bodyEffect = this.getEffect<TypeBombBodyEffect>("TypeBombBody");
        if (bodyEffect == null)
            return;
        bodyEffect.play(position, null);
        foreach (var item in positionsList)
        {
            TypeBombEffect effect = this.getEffect<TypeBombEffect>("TypeBomb");
            // A missing line effect ends the loop, leaving later targets without lines.
            if (effect == null)
                return;
            effect.play(position, item);
        }
    }
}
