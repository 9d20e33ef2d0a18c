/*
 * Gives module managers a fixed startup sequence: init runs the base init, then five empty virtual
 * hooks in order (windows, packets, error codes, login send, login receive). Subclasses override
 * the hooks and call the protected Register helpers, each forwarding one entry to a shared
 * registry.
 */
using ValbeRo;
using FishStructs;

public class ModuleManagerBase<T, IT> : ManagerBase<T,IT>
    where T : class, IT, IManager, new() {

    public override void init() {
        base.init ();
        InitRegisterWindow();
        InitRegisterPacket();
        InitRegisterErrorcode ();
        InitRegisterLoginPacket ();
        InitRegisterLoginUnPacket ();
    }

    protected virtual void InitRegisterWindow(){

    }

    protected virtual void InitRegisterPacket(){

    }
    
    protected virtual void InitRegisterErrorcode(){
        
    }

    protected virtual void InitRegisterLoginPacket(){
        
    }
    
    protected virtual void InitRegisterLoginUnPacket(){
        
    }

    protected void RegisterWindow<WT>(string path) where WT : WindowBase {
        WindowManager.addWindow<WT> (path);
    }

    protected void RegisterPacket<PT>(MsgType id) where PT : IRecvMsg, new() {
        PacketManager.instance.addUnPacket<PT>(id);
    }

    /// <summary>
    /// An error code added without a group argument goes into the Global group.
    /// </summary>
    protected void RegisterErrorcode(int code, string msg, ErrorGroup group = ErrorGroup.Global){
        ErrorCodeManager.instance.addMsg (code, msg, group);
    }

    protected void RegisterLoginUnPacket(MsgType type){
        LoginPacketManager.instance.addRecvMsg (type);
    }

    protected void RegisterLoginPacket<PT>() where PT : ReqmsgBase, new(){
        LoginPacketManager.instance.addSendMsg<PT> ();
    }
}
