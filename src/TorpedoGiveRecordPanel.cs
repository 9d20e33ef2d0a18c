/*
 * Shows gift history in two tabs, received and sent, each with its own table and empty-state
 * label. Enabling the panel subscribes to the record notification and requests records for the tab
 * that is on, and switching a tab on requests that tab's records. Replies go to
 * PresentBarbetteRecordNotify, which picks the table by record type. Disabling removes the
 * subscription.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using ValbeRo;

public class TorpedoGiveRecordPanel : QWMonoBehaviour
{
    Toggle _toggReceive;
    Toggle _toggSend;
    GameObject _goReceiveNoData;
    GameObject _goSendNoData;
    UITable _tableReceive;
    UITable _tableSend;
    void Awake()
    {
        _toggReceive = UITools.findChild<Toggle>(_transform, "ToggGroup/ToggReceived");

        // Listeners are added once here in Awake, not on enable, so repeated enable cycles do not
        // stack them.
        _toggReceive.onValueChanged.AddListener(OnToggReceiveValueChange);
        _toggSend = UITools.findChild<Toggle>(_transform, "ToggGroup/ToggSend");
        _toggSend.onValueChanged.AddListener(OnToggSendValueChange);
        _goReceiveNoData = _transform.Find("ReceivedView/Text").gameObject;
        _tableReceive = UITools.findChild<UITable>(_transform, "ReceivedView/Content");
        // Both tables build their rows from the same TorpedoGiveRecordCell prefab.
        _tableReceive.SetItemPrefab("UIItem/TorpedoGiveRecordCell", "TorpedoGiveRecordCell");
        _goSendNoData = _transform.Find("SendView/Text").gameObject;
        _tableSend = UITools.findChild<UITable>(_transform, "SendView/Content");
        _tableSend.SetItemPrefab("UIItem/TorpedoGiveRecordCell", "TorpedoGiveRecordCell");
    }

    void Start()
    {
      
    }
   
    void OnEnable()
    {
        // The handler is registered before the request is sent, so it is in place when the reply's
        // notification is raised.
        register(Event_UI.recvPresentBarbetteRecordNotify, PresentBarbetteRecordNotify);
        if (_toggReceive.isOn)
        {
            ValbeRo.MonoManagerBase<ValbeRo.PropsManager, ValbeRo.IPropsManager>.instance.ReqPresentRecord(QWData.PresentRecodeType.Type_Receive);
        }
        else
        {
            ValbeRo.MonoManagerBase<ValbeRo.PropsManager, ValbeRo.IPropsManager>.instance.ReqPresentRecord(QWData.PresentRecodeType.Type_Give);
        }
    }
    void OnToggReceiveValueChange(bool isOn)
    {
        // Toggles fire when turning off too, and only the tab turning on sends a request.
        if(isOn)
        ValbeRo.MonoManagerBase<ValbeRo.PropsManager, ValbeRo.IPropsManager>.instance.ReqPresentRecord(QWData.PresentRecodeType.Type_Receive);
    }

    void OnToggSendValueChange(bool isOn)
    {
        if (isOn)
        ValbeRo.MonoManagerBase<ValbeRo.PropsManager, ValbeRo.IPropsManager>.instance.ReqPresentRecord(QWData.PresentRecodeType.Type_Give);

    }

    void PresentBarbetteRecordNotify(int id, object param)
    {
        PresentPropsInfo info = (QWData.PresentPropsInfo)param;
        if (info.recordType == PresentRecodeType.Type_Receive)
        {
            // A count of 0 shows the label and hides the table, while any entries do the reverse.
            // The table is then given the list as an array either way.
            _goReceiveNoData.SetActive(info.infoList.Count == 0);
            _tableReceive.gameObject.SetActive(info.infoList.Count != 0);
            _tableReceive.ShowTable(info.infoList.ToArray(), false);
        }
        else if(info.recordType == PresentRecodeType.Type_Give)
        {
            _goSendNoData.SetActive(info.infoList.Count == 0);
            _tableSend.gameObject.SetActive(info.infoList.Count != 0);
            _tableSend.ShowTable(info.infoList.ToArray(), false);
        }
    }

    void OnDisable()
    {
        EventSystem.unregEvent(Event_UI.recvPresentBarbetteRecordNotify, PresentBarbetteRecordNotify);
    }


}
