/*
 * Effect type resolved by name when FrozenEffectMgr loads its prefab.
 */
using UnityEngine;

public class FrozenEffect : BaseEffect
{

}
