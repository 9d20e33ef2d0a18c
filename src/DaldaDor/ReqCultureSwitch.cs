using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// Adds nothing to ReqmsgBase; all of its behaviour comes from the base class.
    /// </summary>
    public class ReqCultureSwitch : ReqmsgBase
    {
    }
}
