// Stand-in server: the setting area's state: the switches its windows need (SwitchDefine numbers:
// real-name authentication REAL_NAME, the message board MESSAGE_BOARD), the customer service's
// contacts and hours.
namespace GameServer
{
    public partial class State
    {
        public readonly uint[][] SettingSwitches = { new uint[] { 3500, 1 }, new uint[] { 1506400, 1 } };

        public readonly string[] ServiceContacts = { "Phone:400-000-0000", "Mail:service@example.com" };
        public readonly string ServiceHours = "09:00-22:00";
    }
}
