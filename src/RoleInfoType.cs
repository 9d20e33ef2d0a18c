/// <summary>
/// Role event names as const strings whose values equal their identifiers.
/// </summary>
public struct RoleInfoType
{
    public const string enterGame = "enterGame";
    public const string createRole = "createRole";
    public const string levelUp = "levelUp";
}
