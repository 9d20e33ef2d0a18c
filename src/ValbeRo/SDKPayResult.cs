/*
 * SDK pay outcomes with explicit values: Fail -1, Success 0, Cancel 2.
 */
namespace ValbeRo
{
    public enum SDKPayResult
    {
        Fail = -1,
        Success = 0,
        Cancel = 2
    }
}
