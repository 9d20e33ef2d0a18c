/*
 * Groups the formations released for one shoal, keyed by formation id, together with the shoal's
 * table config and duration. SceneInfo uses config.Delay and duration to decide when the shoal is
 * active, and it fills the shoal through addFormation. clear resets everything so the object can
 * be reused.
 */
namespace QWData
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class ShoalInfo : IShoalInfo
    {
        private uint _id;
        private Dictionary<uint, FormationInfo> _formationList = new Dictionary<uint, FormationInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addFormation(FormationInfo formation)
        {
            if (formation != null)
            {
                // Keyed by formation id, so a second formation with the same id overwrites the
                // first.
                this._formationList[formation.id] = formation;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void clear()
        {
            this.duration = 0f;
            this._id = 0;
            foreach (KeyValuePair<uint, FormationInfo> pair in this._formationList)
            {
                pair.Value.clear();
            }
            this._formationList.Clear();
            // With config null, SceneInfo.getCurShoal discards this shoal if it is still queued.
            this.config = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getFishCount()
        {
            // Sums the fish across all formations, e.g. formations of 5 and 3 fish give 8; with no
            // formations the result is 0.
            int num = 0;
            FormationInfo[] infoArray = this.getFormationList();
            for (int i = 0; i < infoArray.Length; i++)
            {
                FormationInfo info = infoArray[i];
                num += info.getFishList().Length;
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormationInfo getFormation(uint id)
        {
            if (this._formationList.ContainsKey(id))
            {
                return this._formationList[id];
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormationInfo[] getFormationList()
        {
            return Enumerable.ToArray<FormationInfo>(this._formationList.Values);
        }

        /// <summary>
        /// This is the only way to set the id; clear returns it to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setId(uint id)
        {
            this._id = id;
        }

        public LanvoVex.tDictSceneShoal config
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public uint id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._id;
            }
        }

        public float duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
