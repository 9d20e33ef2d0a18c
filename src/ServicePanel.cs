/*
 * Lists service entries from DataService in a UITable of ServiceItem rows, along with an
 * opening-time text. It draws cached data at once. When the cache is empty, it requests the data
 * from ServiceManager and draws when RecvServiceInfoNotify arrives.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class ServicePanel:WindowBase
{
	private UITable m_ServiceGrid;
	private QWText m_TxtOpenTime;

	#region WindowBase成员

	protected override void onAwake()
    {
		m_ServiceGrid = UITools.findChild<UITable>(_window, "Service/Viewport/Content", false);
		m_ServiceGrid.SetItemPrefab("UIItem/ServiceItem", "ServiceItem");
	    m_TxtOpenTime = UITools.findChild<QWText>(_window, "timeText", false);
	}

	protected override void onStart()
    {
        // The handler is registered before the request, so it is in place for the notify that
        // answers it.
        register(Event_UI.RecvServiceInfoNotify, OnRecvServiceInfo);
        if (DataModule<DataService>.instance.GetServiceInfoList().Length == 0)
        {
            WaitWindow.instance.hide();
            ManagerBase<ServiceManager, IServiceManager>.instance.ReqServiceInfo();
        }
        else
        {
            RefreshUI();
        }
	}

    private void OnRecvServiceInfo(int nEvent, object param)
    {
        WaitWindow.instance.hide();
        RefreshUI();
    }

	#endregion

    private void RefreshUI()
    {
        m_TxtOpenTime.text = DataModule<DataService>.instance.openTime;
        m_ServiceGrid.ShowTable(DataModule<DataService>.instance.GetServiceInfoList(),false);
    }
}
