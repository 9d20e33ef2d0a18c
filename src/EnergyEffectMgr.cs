/*
 * Manager for energy-weapon effects loaded from GameScene/EnergyEffect/. appear plays the pickup
 * effect between two points, and disappear plays the vanish effect at a seat. Each one uses a
 * fixed prefab name, fetches the effect through getEffect and does nothing when none is returned.
 */
using ValbeRo;
using System;
using UnityEngine;

public class EnergyEffectMgr : BaseEffectMgr, IEnergyEffectMgr
{
  protected override void onAwake()
  {
    base.onAwake();
    this._resPath = "GameScene/EnergyEffect/";
  }

  /// <summary>
  /// Maps the two known prefab names to their effect classes; any other name yields an empty class
  /// name.
  /// </summary>
  protected override string getClassName(string prefab)
  {
    if (prefab.Equals("Gun_6_Item"))
      return string.Format("EnergyEffectAppear", new object[0]);
    if (prefab.Equals("Gun_6_Dis"))
      return string.Format("EnergyEffectDisappear", new object[0]);
    return string.Empty;
  }

  public void appear(Vector3 from, Vector3 to)
  {
    string str = "Gun_6_Item";
    EnergyEffectAppear effect = this.getEffect<EnergyEffectAppear>(str);
    if (effect == null)
      return;
    effect.play(from, to, null);
  }

  public void disappear(ISeatInfo seatInfo)
  {
    string str = "Gun_6_Dis";
    EnergyEffectDisappear effect = this.getEffect<EnergyEffectDisappear>(str);
    if (effect == null)
      return;
    effect.play(seatInfo);
  }
}
