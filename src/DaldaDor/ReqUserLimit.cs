using ValbeRo;
using UnityEngine;
using QWData;

/// <summary>
/// 账户限额
/// </summary>
namespace DaldaDor
{
    /// <summary>
    /// Request type with no members of its own.
    /// </summary>
    public class ReqUserLimit : ReqmsgBase
	{
      
    }

}
