/*
 * Windows SDK binding that reads the JSON config, reports SDK initialization as successful at
 * once, and offers PayPC as its only payment handler.
 */
using ValbeRo;

namespace ValbeRo
{
public class WindowSdk : TypeSdk
{
    public override void ReadConfig()
    {
        ManagerBase<ConfigManager, IConfigManager>.instance.ReadJsonConfig();
    }

    public override void InitSdk()
    {
        MonoManagerBase<SdkManager, ISdkManager>.instance.InitSdKSucc();
    }

    public override IPay getPay(int index = 0)
    {
        if (index == 0)
        {
            // Any existing PayPC is released first, so each call with index 0 returns a freshly
            // added component. Other indexes return null.
            PayPC pay = _gameObject.GetComponent<PayPC>();
            if (pay != null)
            {
                pay.Release();
            }
            return _gameObject.AddComponent<PayPC>();
        }
        return null;
    }
}
}
