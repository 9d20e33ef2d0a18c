using UnityEngine;

namespace DaldaDor
{
    /// <summary>
    /// Declares no members of its own and uses only what ReqmsgBase provides.
    /// </summary>
    public class ReqLanguage : ValbeRo.ReqmsgBase
    {
    }
}
