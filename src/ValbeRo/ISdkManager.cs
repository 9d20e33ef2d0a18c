/*
 * Registers an SdkBase type, tracks login success and the account, receives config-read and init
 * success notices, and starts login.
 */
namespace ValbeRo
{
    public interface ISdkManager
    {
        bool isLoginSucc { get; set; }
        string sdkAccount { get; set; }

        ISdk Sdk { get; }

        void RegisterSdk<T>() where T : SdkBase;

        void ReadConfigSucc();
        void InitSdKSucc();

        bool Login(string loginChannel = "");
    }
}
