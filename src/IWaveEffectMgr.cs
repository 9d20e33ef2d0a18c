/// <summary>
/// Plays the wave effect; callers reach it through IBaseEffectMgr.
/// </summary>
public interface IWaveEffectMgr
{
}
