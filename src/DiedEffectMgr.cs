/*
 * Effect manager loading death effects from GameScene/DiedEffect/, binding every prefab to the
 * DiedEffect class.
 */
using ValbeRo;
using UnityEngine;

public class DiedEffectMgr : BaseEffectMgr, IDiedEffectMgr
{
  protected override void onAwake()
  {
    base.onAwake();
    this._resPath = "GameScene/DiedEffect/";
  }

  protected override string getClassName(string prefab)
  {
    return "DiedEffect";
  }
}
