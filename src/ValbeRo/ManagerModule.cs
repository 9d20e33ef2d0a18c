/*
 * Lifecycle contract for managers: init, release and clear, plus hooks for login, connection, hall
 * and game transitions. Managers are added and removed through IManagerFunc.
 */
using QWData;
using LanvoVex;

namespace ValbeRo
{
    public interface IManager
    {
        void init();
        void release();
        void clear();

        void onLogin();
        void onLogout();
        void onConnectFailed(ServInfo serv);
        void onConnect(ServInfo serv);
        void onDisconnect(ServInfo serv);
        void enterHall();
        void leaveHall();
        void enterGame();
        void leaveGame();
    }

    public interface IManagerFunc
    {
        void addManager(IManager manager);

        void removeManager(IManager manager);        
    }

}
