/*
 * Holds the iOS config read step, whose method does nothing.
 */
using UnityEngine;

namespace ValbeRo
{
	public class IosConfigMgr
	{
		public IosConfigMgr ()
		{
		}

		public virtual void readConfig()
		{
		}
	}
}
