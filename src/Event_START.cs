/// <summary>
/// Startup and download progress events, valued zero through four in declaration order.
/// </summary>
public enum Event_START
{
    Init,
    InitSucc,
    DownStart,
    Downloading,
    Finish
}
