/// <summary>
/// Plays the bomb burst effect; callers reach it through IBaseEffectMgr.
/// </summary>
public interface IBombBurstMgr
{
}
