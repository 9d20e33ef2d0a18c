/// <summary>
/// Address lookup event keys. Values are positional.
/// </summary>
public enum Event_GetIP
{
    getHttpResult,
    getYunFaild,
    getYunSucc,
}
