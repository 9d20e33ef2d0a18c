// Stand-in server: the switches the setting area's windows need (SwitchDefine numbers): real-name
// authentication (REAL_NAME) and the message board (MESSAGE_BOARD).
namespace GameServer
{
    public partial class State
    {
        public readonly uint[][] SettingSwitches = { new uint[] { 3500, 1 }, new uint[] { 1506400, 1 } };
    }
}
