namespace SRDebugger.Services
{
    /// <summary>
    /// Provides access and control of debug trigger
    /// </summary>
    public interface IDebugTriggerService
    {
        /// <summary>
        /// Turns the on-screen trigger that opens the panel on or off.
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Screen position of the debug trigger.
        /// </summary>
        PinAlignment Position { get; set; }
    }
}
