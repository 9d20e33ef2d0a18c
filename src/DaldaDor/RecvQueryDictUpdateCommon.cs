/*
 * Applies the update server's dictionary reply to client-side data. onRecv parses msgdata into a
 * response, copies the rule URLs and theme URLs into the DataRule singleton's dictionaries, and
 * copies the first ad entry into DataAdNotify. Lists the reply leaves null are skipped.
 */
using QWData;
using ValbeRo;
using FishStructs;

namespace DaldaDor {
    public class RecvQueryDictUpdateCommon : RecvmsgBase {
        public RecvQueryDictUpdateCommon() {
            
        }

        protected override bool onRecv() {
            protoQueryDictUpdateCommonResponse p =
                new protoQueryDictUpdateCommonResponse(msgdata);

            if (null != p.vecDictRuleInfo) {
                for (int i = 0; i < p.vecDictRuleInfo.Count; ++i)
                {
                    RuleType type = (RuleType) p.vecDictRuleInfo[i].type;
                    // Writing through the indexer replaces any earlier value, so if one type
                    // appears twice the later entry wins. The numeric cast to the enum is not
                    // range-checked.
                    DataRule.instance.RuleList[type]    = p.vecDictRuleInfo[i].url;
                }
            }
            //获取ui主题链接
            if (null != p.vecDictUiInfo)
            {
                for (int i = 0; i < p.vecDictUiInfo.Count; ++i)
                    {
                    ThemeType type = (ThemeType)p.vecDictUiInfo[i].id;
                    DataRule.instance.ThemeTypeList[type] = p.vecDictUiInfo[i].url;
                }
            }
            //获取广告推送链接
            if (null != p.vecDictADInfo)
            {
                // Only element 0 is read. An empty or null list leaves the previous ad content,
                // type and url unchanged.
                if (p.vecDictADInfo.Count > 0)
                {
                    DataAdNotify.instance.content = p.vecDictADInfo[0].content;
                    DataAdNotify.instance.type    = (AdNotifyType) p.vecDictADInfo[0].action;
                    DataAdNotify.instance.url     = p.vecDictADInfo[0].icon;
                }
            }
            
            // Returns true for every reply, including one whose lists are all null.
            return true;
        }
    }
}
