/*
 * Rule entry made of an id, a type, a numeric language, a name, a url and two reserve fields.
 */
namespace FishStructs
{
    public class DictRuleInfo
    {
        public uint id;
        public uint type;
        public uint language;
        public string name;
        public string url;
        public uint reserve1;
        public string reserve2;
    }
}
