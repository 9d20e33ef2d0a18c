/*
 * Settings for a docked console (visibility, expansion and edge), plus a console update delegate
 * that takes an IConsoleService rather than the dock service.
 */
namespace SRDebugger.Services
{
    public delegate void ConsoleUpdatedEventHandler(IConsoleService console);

    public interface IDockConsoleService
    {
        bool IsVisible { get; set; }

        bool IsExpanded { get; set; }

        ConsoleAlignment Alignment { get; set; }
    }
}
