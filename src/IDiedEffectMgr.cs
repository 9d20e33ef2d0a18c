/// <summary>
/// Plays the fish death effect; callers reach it through IBaseEffectMgr.
/// </summary>
public interface IDiedEffectMgr
{
}
