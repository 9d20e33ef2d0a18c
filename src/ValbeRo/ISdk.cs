/*
 * Platform SDK contract covering config reading and init, channel login and exit checks, login,
 * logout, user changes and role data updates. Pay handlers are chosen by index, defaulting to 0.
 */
namespace ValbeRo {
    public interface ISdk {
        IPay getPay(int index = 0);
        bool isChgUser { get; set; }
        void ReadConfig();
        void InitSdk();

        bool HasChannelLogin(string loginChannel = "");
        void Login(string loginChannel = "");

        void UpdateRoleDate();
        bool HasChannelExitGame();
        void LoginOut();
        void ExitGame();
        void ChangeUser();
    }
}
