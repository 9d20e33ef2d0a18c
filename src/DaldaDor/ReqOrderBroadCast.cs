using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   订单播报                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	/// <summary>
	/// Request type with no members of its own.
	/// </summary>
	public class ReqOrderBroadCast : ReqmsgBase
	{
      
    }
}
