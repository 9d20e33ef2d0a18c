/*
 * Lets a debugger tab report through a read-only flag whether it is enabled.
 */
namespace SRDebugger.UI.Other
{
    public interface IEnableTab
    {
        bool IsEnabled { get; }
    }
}
