using System;
using System.Linq;
using SRDebugger.Internal;

namespace SRDebugger.Services
{
    public interface IPinnedUIService
    {
        /// <summary>
        /// Gets if the screen border profiler is pinned.
        /// </summary>
        bool IsProfilerPinned { get; set; }

        /// <summary>
        /// Pin an option button to the top-level UI
        /// </summary>
        /// <param name="option">Option.</param>
        /// <param name="order">Pin order. If negative option will be added at the end.</param>
        void Pin(OptionDefinition option, int order = -1);

        /// <summary>
        /// Unpin the specified option from the top-level UI
        /// </summary>
        /// <param name="option">Option.</param>
        void Unpin(OptionDefinition option);

        /// <summary>
        /// Unpin all options from the top-level UI
        /// </summary>
        void UnpinAll();

        /// <summary>
        /// Determine if an option is pinned to the top-level UI
        /// </summary>
        /// <returns><c>true</c>, if option is pinned, <c>false</c> otherwise.</returns>
        /// <param name="option">Option.</param>
        bool HasPinned(OptionDefinition option);

        /// <summary>
        /// Raised with the option and its new pinned state.
        /// </summary>
        event Action<OptionDefinition, bool> OptionPinStateChanged;
    }
}
