/*
 * Ad notification manager singleton. Its init only runs the base class's initialisation.
 */
using LitJson;
using UnityEngine;

namespace ValbeRo
{
    public class AdNotifyManager : MonoManagerBase<AdNotifyManager, IAdNotifyManager>, IAdNotifyManager
    {
        public AdNotifyManager()
        {
        }

		public override void init()
		{
			base.init ();
		}
    }
}
