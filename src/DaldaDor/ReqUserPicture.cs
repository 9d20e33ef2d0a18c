using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   强制获取图片                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	/// <summary>
	/// Request type with no members of its own.
	/// </summary>
	public class ReqUserPicture : ReqmsgBase
	{
      
    }
}
