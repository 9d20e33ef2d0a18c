/*
 * Lists the stored banner texts in a scrolling table. Paging up on the scroll view requests
 * banners from the top, and paging down requests them from the last held index.
 */
using UnityEngine;
using ValbeRo;
using QWData;


public class HappyWealthBulleting : QWMonoBehaviour {

    UITable                 TableList;            // 道具列表
    QWScrollRect            Scroll;

    void Awake()  {
        TableList           = _transform.Find("TableList/Viewport/Content").GetComponent<UITable>();
        Scroll              = _transform.Find("TableList").GetComponent<QWScrollRect>(); 
        // Each row is built from the HappyBulletingText prefab, so Awake must run before InitData.
        TableList.SetItemPrefab("UIItem/HappyBulletingText", "HappyBulletingText");
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void InitData() {
        TableList.ShowTable(DataModule<DataWealth>.instance.GetBullet().ToArray(), false);
        Scroll.PageUpFunc = ()=> {
            ReqmsgBase.getNewItem<DaldaDor.ReqTreasureBulleting>().Req(true);
        };
        Scroll.PageDownFunc = ()=> {
            ReqmsgBase.getNewItem<DaldaDor.ReqTreasureBulleting>().Req(false);
        };
    }
}
