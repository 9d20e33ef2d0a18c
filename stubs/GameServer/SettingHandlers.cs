// Stand-in server: the hall's service, notice and message-board windows, answered from the state.
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The service's contacts ("name:contact" joined by ';') and its hours.
        private static void ServiceInfo(Session s, byte[] data)
        {
            s.Send(MsgType.PROTO_NEW_GAME_CUSTMOER_RESPONSE, new protoNewCustomerResponse { result = 0, customer = string.Join(";", s.State.ServiceContacts), serviceTime = s.State.ServiceHours });
        }
    }
}
