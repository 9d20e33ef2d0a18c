/*
 * Debugger-wide types: completion and visibility callbacks that each take one bool, the docked
 * console's top or bottom edge, and the panel's default tabs.
 */
namespace SRDebugger
{
    public delegate void ActionCompleteCallback(bool success);

    public delegate void VisibilityChangedDelegate(bool isVisible);

    public enum ConsoleAlignment
    {
        Top,
        Bottom
    }

    public enum DefaultTabs
    {
        SystemInformation,
        Options,
        Console,
        Profiler,
        BugReporter
    }
}
