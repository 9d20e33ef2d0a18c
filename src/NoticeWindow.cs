/*
 * Window that builds the notice list from the DataNotice store when it starts. showList clones one
 * row prefab per stored notice, fills it, places it below the previous row and finally sizes the
 * scroll content to cover all rows. A window marked as not cancelable is first removed from the
 * cancel manager.
 */
using UnityEngine;
using System.Collections;
using ValbeRo;
using QWData;

/**
 * @brief 更新信息窗口
 */
 
public class NoticeWindow : WindowBase
{
    private RectTransform _theContent;
                    

    public NoticeWindow() 
        : base()
    {
    }

    protected override void onAwake()
    {
        Transform t = _window.FindChild("NoticeList/Content");
        _theContent=t.GetComponent<RectTransform>();
    }

    protected override void onStart()
    {
        if ( canCancel == false )
        {
            MonoManagerBase<CancelManager, ICancelManager>.instance.UnRegister(_cancel);
        }
        
        this.StartCoroutine(showList());
    }

    private IEnumerator showList()
    {
        float posY=0;

        NoticeItem[] items = DataModule<DataNotice>.instance.getDataList();
        for(int i=0;i<items.Length;++i)
        {
            NoticeItem it = items[i];
            
            GameObject obj = ManagerBase<ResourceManager, IResourceManager>.instance.getResourceClone("UIItem/NoticeItem");
            // A failed clone skips that notice without moving posY, so no gap appears.
            if(obj == null)
                continue;
            
            NoticeItemPanel itemPanel = obj.GetComponent<NoticeItemPanel>();
            if(itemPanel == null)
                itemPanel = obj.AddComponent<NoticeItemPanel>();
            
            UITools.addChild(_theContent,obj,true);
            
            obj.transform.SetAsLastSibling();
            
            obj.transform.localPosition = new Vector3(0, posY, 0);
            itemPanel.init(it);
            
            // Rows are 40 units apart: heights of 100 and 60 place rows at 0 and -140, leaving
            // posY at -240 and a content height of 240.
            posY-=(itemPanel.getHeight()+40);
        }

        _theContent.sizeDelta = new Vector2(_theContent.sizeDelta.x, Mathf.Abs(posY));
        yield return new WaitForEndOfFrame();
    }
}
