/*
 * Holds a pool of five list cells, all hidden at first. It fills the first ones from a props list,
 * attaching a TorpedoListCell that shares the panel's selection callback.
 */
using UnityEngine;
using System.Collections.Generic;
using QWData;
using ValbeRo;

public class TorpedoListPanel : QWMonoBehaviour
{
     List<GameObject> _goTorpedoListCells = new List<GameObject>();
    public OnToggleSelected OnToggleSelectedChange;
    void Awake()
    {
        
        GameObject go;
        string childName;
        // The children must be named TorpedoListCell1 through TorpedoListCell5.
        for(int i = 0; i<5;i++)
        {
            childName = string.Format("Viewport/Content/TorpedoListCell{0}", i + 1);
            go = _transform.FindChild(childName).gameObject;
            go.SetActive(false);
            _goTorpedoListCells.Add(go);    
        }
    }

    public void SetTorpedoList(List<PropsInfo> propsInfoList)
    {
        // The list may hold at most five entries, one per pooled cell. Cells past its length keep
        // their current state.
        for(int i = 0; i < propsInfoList.Count;i++)
        {
            GameObject go = _goTorpedoListCells[i];
            go.SetActive(true);
            TorpedoListCell cell = go.AddComponent<TorpedoListCell>();
            // The callback is set before CurPropsInfo, since the setter draws the cell straight
            // away.
            cell.OnToggleSelectedChange = OnToggleSelectedChange;
            cell.CurPropsInfo = propsInfoList[i];
        }
       

    }
}
