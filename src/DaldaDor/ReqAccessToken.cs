using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   大厅与游戏交互 商城登录                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	/// <summary>
	/// Request type with no members of its own.
	/// </summary>
	public class ReqAccessToken : ReqmsgBase
	{
      
    }
}
