/*
 * Handles the newer customer-service reply by storing its customer entries and service time in
 * DataService, then raising RecvServiceInfoNotify.
 */
using QWData;
using ValbeRo;

public class RecvServiceOpenTime : RecvmsgBase
{
    protected override bool onRecv()
    {
        var response = new FishStructs.protoNewCustomerResponse(msgdata);
        if (response.IsNullOrDestroyed())
        {
            return false;
        }

        DataModule<DataService>.instance.InitServiceInfo(response.customer);
        // Both values are stored before the event fires, so listeners see them together.
        DataModule<DataService>.instance.InitServiceTime(response.serviceTime);

        EventSystem.sendEvent(Event_UI.RecvServiceInfoNotify);
        return true;
    }
}
