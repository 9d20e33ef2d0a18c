/*
 * A manager type deriving from MonoManagerBase and implementing ITropedoManager, with only an
 * empty constructor.
 */
using QWData;
using System.Runtime.CompilerServices;

namespace ValbeRo
{
    public class TropedoManager : MonoManagerBase<TropedoManager, ITropedoManager>, ITropedoManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TropedoManager()
        { }
    }
}
