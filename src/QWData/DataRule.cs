/*
 * Stores two lookup tables, rule type to URL and theme type to resource root. Other code fills
 * them by writing straight into the exposed dictionaries, and readers look up entries by enum key.
 */
using System.Collections.Generic;

namespace QWData
{
    /// <summary>
    /// Holds the rule links and theme resource roots filled from the update server reply.
    /// </summary>
    public class DataRule : DataModule<DataRule>
    {
        //规则链接列表
        private Dictionary<RuleType, string> _ruleList = new Dictionary<RuleType, string>();
        private Dictionary<ThemeType, string> _themeTypeList = new Dictionary<ThemeType, string>();

        public Dictionary<RuleType, string> RuleList
        {
            // Returns the live dictionary, not a copy, so the receive handler's writes land here.
            get { return _ruleList;}
        }
        
        public Dictionary<ThemeType, string> ThemeTypeList
        {
            get { return _themeTypeList;}
        }

        public override void init()
        {
            base.init();
        }
        
        //获取规则链接
        public string GetUrlByRuleType(RuleType type)
        {
            if (_ruleList.ContainsKey(type))
            {
                return _ruleList[type];
            }

            // A missing key gives an empty string instead of throwing, so callers must test for
            // empty.
            return string.Empty;
        }

        //取ui资源缓存根目录
        public string GetUrlByThemeBase(ThemeType type)
        {
            if (_themeTypeList.ContainsKey(type))
            {
                return _themeTypeList[type];
            }

            return string.Empty;
        }
        
    }
}
