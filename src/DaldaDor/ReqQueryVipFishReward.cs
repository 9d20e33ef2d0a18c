using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   查询VIP用户6条捕鱼奖券券道具个数                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	/// <summary>
	/// Request type with no members of its own.
	/// </summary>
	public class ReqQueryVipFishReward : ReqmsgBase
	{
      
    }
}
