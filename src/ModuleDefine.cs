/*
 * Gives subclasses lazily resolved packet manager instances. Each getter fetches the current
 * singleton again whenever the cached reference is null or destroyed.
 */
using ValbeRo;

public class ModuleDefine
{
    private IPacketManager s_packetManager;
    private ILoginPacketManager s_loginPacketManager;

    protected IPacketManager packetManager
    {
        get
        {
            // Checking for a destroyed object as well as null means a torn-down manager is
            // replaced by the live instance instead of being reused.
            if (s_packetManager.IsNullOrDestroyed())
                s_packetManager = PacketManager.instance;
            return s_packetManager;
        }
    }

    protected ILoginPacketManager loginPacketManager
    {
        get
        {
            if (s_loginPacketManager.IsNullOrDestroyed())
                s_loginPacketManager = LoginPacketManager.instance;
            return s_loginPacketManager;
        }
    }
}
