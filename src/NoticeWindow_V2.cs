/*
 * Standalone component form of the notice window. On Start it runs the same list building: it
 * clones a row per stored notice, stacks the rows downward with a 40 unit gap and sizes the
 * content to the total. It has no cancel handling.
 */
using UnityEngine;
using System.Collections;
using ValbeRo;
using QWData;

/**
 * @brief 更新信息窗口
 */
 
public class NoticeWindow_V2 : QWMonoBehaviour
{
    private RectTransform _theContent;
                    

    public NoticeWindow_V2() 
		: base()
    {
    }

    private void Awake()
    {
        // Awake resolves the content rect so it is ready before Start builds rows into it.
        Transform t = _transform.FindChild("NoticeList/Content");
        _theContent = t.GetComponent<RectTransform>();
    }

    private void Start()
    {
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
            if(obj == null)
                continue;
            
            NoticeItemPanel itemPanel = obj.GetComponent<NoticeItemPanel>();
            if(itemPanel == null)
                itemPanel = obj.AddComponent<NoticeItemPanel>();
            
            UITools.addChild(_theContent,obj,true);
            
            obj.transform.SetAsLastSibling();
            
            obj.transform.localPosition = new Vector3(0, posY, 0);
            itemPanel.init(it);
            
            posY-=(itemPanel.getHeight()+40);
        }

        // Mathf.Abs turns the negative running offset into the content height, and that offset
        // includes the gap after the last row.
        _theContent.sizeDelta = new Vector2(_theContent.sizeDelta.x, Mathf.Abs(posY));
        yield return new WaitForEndOfFrame();
    }
}
