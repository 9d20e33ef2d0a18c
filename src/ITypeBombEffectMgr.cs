/*
 * Plays a type bomb effect at one position, along with a list of further positions.
 */
using UnityEngine;
using System.Collections.Generic;

public interface ITypeBombEffectMgr
{
    void play(Vector3 position, List<Vector3> positionsList);
}
