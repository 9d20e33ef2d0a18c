/*
 * Shows up to three chest icons, Icon0 to Icon2, loading each picture from the wealth icon base
 * URL. Start hides all three, and Init turns on and fills only the icons named by the data.
 */
using System.Collections.Generic;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using HideModule.codegen;


public class HappyWealthPreChest : QWMonoBehaviour
{
    GameObject Icon0;
    GameObject Icon1;
    GameObject Icon2;

    [Codegen]
    public HappyWealthPreChest()
    {
    }

    [Codegen]
    void Start()
    {
        Icon0 = transform.FindChild("Icon0").gameObject;
        Icon1 = transform.FindChild("Icon1").gameObject;
        Icon2 = transform.FindChild("Icon2").gameObject;
        // This hides every icon, so icons shown by an Init call made before Start would be hidden
        // again.
        DefaultUI();
    }

    [Codegen]
    void DefaultUI()
    {
        Icon0.SetActive(false);
        Icon1.SetActive(false);
        Icon2.SetActive(false);
    }

    [Codegen]
    public void Init(Dictionary<uint,HappyChestItem> dataList)
    {
	    var uData = DataWealth.instance.GetWealthUserData();
	
        // Keys are read as 0 to Count-1, so the dictionary must use those consecutive keys. For
        // example, an entry with Index 1 and IconId 5 fills the child Icon1 from BaseIconUrl +
        // "5.png".
        for (uint i = 0; i < dataList.Count; i++)
        {
	        var img = GetIconRawImage("Icon"+dataList[i].Index);
	        if(img==null)
	        {
		        continue;
	        }
	        CdnFileManager.instance.DownImage(img
		        , uData.BaseIconUrl+dataList[i].IconId+".png");
        }

    }

    [Codegen]
    Image GetIconRawImage(string name)
    {
        Image icon=null;
        Transform child = transform.FindChild(name);
        icon = child==null ? null : child.GetComponent<Image>();
        if(icon==null)
        {
            return null;
        }
        icon.gameObject.SetActive(true);
        return icon;
    }

}
