using System;
using System.Collections.Generic;

namespace SRDebugger.Services
{
    /// <summary>
    /// validPinEntered is false when the entry is cancelled.
    /// </summary>
    public delegate void PinEntryCompleteCallback(bool validPinEntered);

    public interface IPinEntryService
    {
        /// <summary>
        /// Gets a value indicating if a PIN entry box is being displayed
        /// </summary>
        bool IsShowingKeypad { get; }

        /// <summary>
        /// Display a PIN entry box if the pin is defined (or if allowEmptyPin is true). Call ShowPinEntry to display a pin entry prompt
        /// </summary>
        /// <param name="requiredPin">PIN required to be entered. If a PIN isn't required the callback pin will be empty.</param>
        /// <param name="message">Message displayed in the PIN entry control</param>
        /// <param name="callback">Callback when the PIN is correct (or a pin is not required)</param>
        /// <param name="allowCancel">Can the pin entry box be cancelled?</param>
        void ShowPinEntry(IList<int> requiredPin, string message, PinEntryCompleteCallback callback, bool allowCancel = true);
        
        /// <summary>
        /// blockInput is ignored; calls go to the overload without it.
        /// </summary>
        [Obsolete("blockInput param is deprecated (and ignored), please use overload without it.")]
        void ShowPinEntry(IList<int> requiredPin, string message, PinEntryCompleteCallback callback, bool blockInput, bool allowCancel);
    }
}
