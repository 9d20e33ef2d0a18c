/*
 * Death effect that jumps to the given position and restarts its child particle system, if awake
 * found one.
 */
using UnityEngine;

public class DiedEffect : BaseEffect
{
  private ParticleSystem ps;

  protected override void onAwake()
  {
    this.ps = this.transform.GetComponentInChildren<ParticleSystem>();
  }

  public override void play(Vector3 from, uint uin, int score)
  {
    base.play(from, uin, score);
    this.transform.position = from;
    if (this.ps == null)
      return;
    this.ps.Play();
  }
}
