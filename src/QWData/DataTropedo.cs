/*
 * Declares a data module with no members apart from an empty constructor.
 */
using System.Runtime.CompilerServices;
using ValbeRo;

namespace QWData
{
    public class DataTropedo : DataModule<DataTropedo>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTropedo() 
        {
        }
    }
}
