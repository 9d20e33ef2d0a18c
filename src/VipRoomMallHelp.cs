/*
 * Shows a help image loaded from a CDN URL. On start it prefers the rule-data URL and caches it in
 * settings, so a later open can fall back to the cached URL.
 */
using UnityEngine.UI;
using QWData;

public class VipRoomMallHelp : WindowBase
{
    Image _imgExplain;

    protected override void onAwake()
    {
        base.onAwake();

        _imgExplain = _window.findChild<Image>("Image");
    }

    void SetPointExplainImg()
    {
        string exainUrl = SettingTool.readString("VIP_ROOM_EXPLAIN_URL", string.Empty);
        string tempUrl = DataModule<DataRule>.instance.GetUrlByRuleType(RuleType.Type_VipRoomExplain);
        // The rule URL replaces the cached one only if it is non-empty, starts with "http" and
        // differs, which avoids a redundant save.
        if (!StringTools.IsNullOrEmpty(tempUrl) && tempUrl.StartsWith("http") && !exainUrl.Equals(tempUrl))
        {
            exainUrl = tempUrl;
            SettingTool.save("VIP_ROOM_EXPLAIN_URL", exainUrl);
        }
        ImageEx.SetCdnImage(_imgExplain, exainUrl, true, true);
    }

	protected override void onStart()
    {
        base.onStart();

        SetPointExplainImg();
    }
}
