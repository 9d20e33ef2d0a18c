// Stand-in for SRDebugger's runtime types (SRDebugger plug-in): the types that the debugger's service interfaces in src name in their signatures; src calls none of their members and the panel is not drawn.
namespace SRDebugger
{
    public enum PinAlignment { TopLeft, TopRight, BottomLeft, BottomRight, CenterLeft, CenterRight, TopCenter, BottomCenter }

    public sealed class InfoEntry { }

    public class CircularBuffer<T> { }
}

namespace SRDebugger.Internal
{
    public sealed class OptionDefinition { }
}

namespace SRDebugger.Services
{
    public sealed class BugReport { }

    public interface IConsoleService { }
}
