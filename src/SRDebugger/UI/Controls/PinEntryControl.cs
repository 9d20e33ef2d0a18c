/*
 * Callback for the PIN entry control that delivers the result as a list of ints together with a
 * cancel flag.
 */
using System.Collections.Generic;
using SRF;

namespace SRDebugger.UI.Controls
{
    public delegate void PinEntryControlCallback(IList<int> result, bool didCancel);
}
