/*
 * Loads the rule explanation image when the panel starts, using the rule URL from the data module
 * if it starts with "http" and saving it in settings, otherwise the last saved URL.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 夺宝规则说明UI
/// </summary>

public class TreasureHelpPanel : WindowBase
{
    private Image _imgExplain;

    protected override void onAwake()
    {
        base.onAwake();

        // Must be found here, since onStart later loads the image into it.
        _imgExplain = UITools.findChild<Image>(_window, "Image", false);
    }

    private void SetPointExplainImg()
    {
        var pointImgUrlCache = SettingTool.readString("TREASURE_EXPLAIN_URL", string.Empty);
        var pointImgUrl = QWData.DataModule<QWData.DataRule>.instance.GetUrlByRuleType(QWData.RuleType.Type_TreasureExplain);

        if (!StringTools.IsNullOrEmpty(pointImgUrl) && pointImgUrl.StartsWith("http"))
        {
            // Writes to settings only when the URL differs from the saved one.
            if (!pointImgUrlCache.Equals(pointImgUrl))
            {
                pointImgUrlCache = pointImgUrl;
                SettingTool.save("TREASURE_EXPLAIN_URL", pointImgUrlCache);
            }
        }

        ImageEx.SetCdnImage(_imgExplain, pointImgUrlCache, true, true);
    }

    protected override void onStart()
    {
        base.onStart();

        SetPointExplainImg();

    }
}
