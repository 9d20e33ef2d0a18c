/*
 * Has the same shape as DictRuleInfo without type and language, held as public fields.
 */
namespace FishStructs
{
    public class DictUiInfo
    {
        public uint id;
        public string name;
        public string url;
        public uint reserve1;
        public string reserve2;
    }
}
