// Stand-in for UnityEngine.Assertions (Unity engine): the game's code names the namespace in usings but calls none of its members.
namespace UnityEngine.Assertions
{
    public static class Assert { }
}
