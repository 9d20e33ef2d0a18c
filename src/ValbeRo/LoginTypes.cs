/*
 * Login progress states, and login modes: default, SDK, multi and SDK guest.
 */
namespace ValbeRo
{
    public enum LoginStatus
    {
        NotLoggedIn,
        Connetting,
        Landing,
        Loggedin,
    }

    public enum LoginType
    {
        Type_Default,
        Type_SDK,
        Type_Multi,
        Type_Sdk_Guest,
    }
}
