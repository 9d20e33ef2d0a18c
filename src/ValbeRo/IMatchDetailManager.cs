/*
 * Match detail contract: get the rule text through a language callback and request the rank.
 */
namespace ValbeRo
{
    public interface IMatchDetailManager
    {
        void getRule(LanguageManager.LanguageFunc func);

        void reqRank();
    }
}
