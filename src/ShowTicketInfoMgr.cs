/*
 * Builds localized text about the local player's score and gun level, adds an extra line that
 * depends on anti-addiction status, and shows the result through the inherited notify display.
 * Before each show, every child under the display's transform goes back to the pool.
 */
using System.Text;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;


//==============================================================================
/// <summary>
/// 显示信息管理器
/// </summary>
//==============================================================================
public class ShowTicketInfoMgr : ShowNotifyMgr, IShowTicketInfoMgr
{
    #region 构造/初始化/销毁
    //--------------------------------------------------------------------------
    public ShowTicketInfoMgr()
    {
    }

    protected override void onAwake()
    {
        prefab = "TicketInfo";
        path = "GameScene/ShowText/TicketInfo/TicketInfo";
    }
    #endregion

    #region 方法
    //------------------------------------------------------------------------
    public void show(uint uin, int score, int gunLevel)
    {
        // Calls for any other player's uin are ignored, so only the local user sees this text.
        if (uin != DataModule<DataUser>.instance.uin)
            return;

        StringBuilder outPut = new StringBuilder();
        outPut.Append(LanguageManager.getValue(130024));
        outPut.Append(score);
        outPut.Append("*");
        // Integer division reduces the gun level: 50 gives 5 and 99 gives 9, while 100 gives 1 and
        // 300 gives 3.
        outPut.Append(gunLevel < 100 ? gunLevel / 10 : gunLevel / 100);
        outPut.Append("</color>");
        outPut.Append(LanguageManager.getValue(130025));
        outPut.Append("\n");
        outPut.Append(LanguageManager.getValue(130026));

        // Only the half-profit and null-profit states append a further line. Other states add
        // nothing.
        switch (AntiAddictionManager.instance.AntiAddictionStatus)
        {
        case AntiAddictionStatusType.HalfProfit:
            outPut.Append("\n");
            outPut.Append(LanguageManager.getValue(17101804));
            break;
        case AntiAddictionStatusType.NullProfit:
            outPut.Append("\n");
            outPut.Append(LanguageManager.getValue(17101805));
            break;
        }

        show(outPut.ToString());
    }

    public override void show(string msg)
    {
        // Recycling the existing children first means earlier ticket texts are returned to the
        // pool before the new one is shown.
        foreach (Transform transform in _transform)
        {
            PoolManager.instance.recycle(transform.gameObject);
        }
        base.show(msg);
    }
    #endregion
}
//------------------------------------------------------------------------
