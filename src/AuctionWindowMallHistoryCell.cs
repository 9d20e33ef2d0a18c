/*
 * Formats one auction history entry into a single text label. init stores the item, and show fills
 * a localized template with the item's number, winner name, time of day and winner count.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using System;
using ValbeRo;

/// <summary>
/// 拍卖历史拍品条目
/// </summary>
public class AuctionWindowMallHistoryCell : AuctionWindowCellBase
{

    #region 变量

    //用户名
    private Text text;

    //拍品信息
    private AuctionItem data;

    #endregion

    #region 初始化

    protected override void onAwake()
    {
        base.onAwake();
        text = UITools.findChild<Text>(_transform, "Text", false);
    }

    #endregion

    #region init

    public override void init(object data)
    {
        this.data = data as AuctionItem;
    }

    #endregion

    #region show显示

    public override void show()
    {
        var tiem = LanguageManager.getValue(171128014);
        // Literal backslash-n sequences in the localized template are turned into real line breaks
        // before formatting.
        text.text = string.Format(tiem.Replace(@"\n", "\n"), data.number, data.winnerName, data.time.ToString("HH:mm:ss"), data.winnerCount);
    }

    #endregion
}
