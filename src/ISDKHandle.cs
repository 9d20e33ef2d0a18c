/// <summary>
/// Single-method contract for a handler that runs through doHandle.
/// </summary>
public interface ISDKHandle
{
    void doHandle();
}
