/*
 * Holds the five children BtnTorpedo1 to BtnTorpedo5, all hidden in Awake, and fills them from a
 * PropsInfo list. Entry i shows child i+1 and binds a new GameTorpedoListCell to it, while
 * children past the list's length stay hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using QWData;

public class GameTorpedoListPanel : QWMonoBehaviour 
{

    //方便管理
    private List<GameObject> _goTorpedoListCells = new List<GameObject>();

    private void Awake()
    {
        //Init
        for(int i = 0; i < 5; i++)
        {
            string childName = string.Format("BtnTorpedo{0}", i + 1);
            GameObject childGo = _transform.FindChild(childName).gameObject;
            _goTorpedoListCells.Add(childGo);
            childGo.SetActive(false);
        }
    }

    /// <summary>
    /// 设置鱼雷列表
    /// </summary>
    /// <param name="propsInfoList"></param>
    public void SetTorpedoList(List<PropsInfo> propsInfoList)
    {
        for(int i = 0; i < propsInfoList.Count; i++)
        {
            var go = _goTorpedoListCells[i];
            // Activating before AddComponent lets the cell's Awake run at once, so the
            // CurPropsInfo setter finds its widgets.
            go.SetActive(true);
            var comTorpedoListCell = go.AddComponent<GameTorpedoListCell>();
            comTorpedoListCell.CurPropsInfo = propsInfoList[i];
        }
    }
}
