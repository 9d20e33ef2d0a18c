/*
 * Handles the server's customer-service reply by hiding the wait window, storing the reply's
 * customer text in DataService and raising RecvServiceInfoNotify so the UI can refresh.
 */
using QWData;
using ValbeRo;
using DaldaDor;

namespace DaldaDor
{
public class RecvService : RecvmsgBase
{
    protected override bool onRecv()
    {
		WaitWindow.instance.hide();

        var response = new FishStructs.protoCustomerResponse(msgdata);
        // A missing or destroyed response returns false before DataService or the UI are touched.
        if (response.IsNullOrDestroyed())
        {
            return false;
        }

        DataModule<DataService>.instance.InitServiceInfo(response.customer);

        EventSystem.sendEvent(Event_UI.RecvServiceInfoNotify);
		return true;
	}
}
}
