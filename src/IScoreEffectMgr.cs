/// <summary>
/// Plays the floating score effect; callers reach it through IBaseEffectMgr.
/// </summary>
public interface IScoreEffectMgr
{
}
