/*
 * Holds the state of one scene: a queue of shoals sorted by their configured Delay, the fish
 * spawned from them keyed by fish id, and the ids of fish already dead. onUpdate derives runTime
 * from useTime plus GlobalTool.timeOut(recvTime). getCurShoal compares runTime with the head
 * shoal's Delay and duration to decide when to release that shoal. A released shoal is expanded by
 * readFormation into DataFish objects; filer screens each one, and fish on the dead list are
 * skipped. clear resets the timing and empties all three collections so the instance can be
 * reused.
 */
namespace QWData
{
    using LanvoVex;
    using ValbeRo;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class SceneInfo : ISceneInfo
    {
        /// <summary>
        /// Seconds before totolTime at which onUpdate marks the scene as near its end.
        /// </summary>
        protected static float s_nearSceneEndTime = 5f;
        public float _useTime;
        /// <summary>
        /// Scene time compared against shoal Delay values; only onUpdate, the useTime setter and
        /// clear write it.
        /// </summary>
        private float _runTime;
        private bool _isNearEndtime;
        private bool _fishStartMove;
        /// <summary>
        /// Ids of fish reported dead; readFormation checks it so a formation read later does not
        /// respawn them. Duplicate ids are kept.
        /// </summary>
        private List<uint> _deadFishList = new List<uint>();
        private Dictionary<uint, DataFish> _dataFish = new Dictionary<uint, DataFish>();
        /// <summary>
        /// Pending shoals, kept sorted by config.Delay ascending so getCurShoal only has to inspect
        /// the head.
        /// </summary>
        private List<ShoalInfo> _soalList = new List<ShoalInfo>();
        /// <summary>
        /// Created on first use in addShoal and shared by all instances.
        /// </summary>
        private static Comparison<ShoalInfo> s_shoalComparison;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addDeadFish(uint fishid)
        {
            this._deadFishList.Add(fishid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addFish(DataFish fish)
        {
            if (fish != null)
            {
                // Id 0 is rejected; an existing entry with the same id is replaced.
                if (fish.id != 0)
                {
                    this._dataFish[fish.id] = fish;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addShoal(ShoalInfo shoal)
        {
            if (shoal != null)
            {
                this._soalList.Add(shoal);
                List<ShoalInfo> list = this._soalList;
                if (s_shoalComparison == null)
                {
                    s_shoalComparison = new Comparison<ShoalInfo>(SceneInfo.compShoalFunc);
                }
                // The whole list is re-sorted after every insertion; List.Sort is not stable, so
                // shoals with equal Delay may change order.
                list.Sort(s_shoalComparison);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int compShoalFunc(object a, object b)
        {
            if (((ShoalInfo) a).config.Delay < ((ShoalInfo) b).config.Delay)
            {
                return -1;
            }
            if (((ShoalInfo) a).config.Delay == ((ShoalInfo) b).config.Delay)
            {
                return 0;
            }
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void clear()
        {
            this.useTime = 0f;
            this.recvTime = 0L;
            this.id = 0;
            this.isFrozen = false;
            this._isNearEndtime = false;
            this._fishStartMove = false;
            this._runTime = 0f;
            // Shoals already released by getCurShoal have left this list and are not cleared here.
            foreach (ShoalInfo info in this._soalList)
            {
                info.clear();
            }
            this._deadFishList.Clear();
            this._dataFish.Clear();
            this._soalList.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IShoalInfo getCurShoal()
        {
            if (this._soalList.Count == 0)
            {
                return null;
            }
            // Computes the time if it has not been set yet, e.g. right after clear or after
            // useTime is set to 0.
            if (this._runTime <= 0f)
            {
                this.onUpdate();
            }
            ShoalInfo info = this._soalList[0];
            // A malformed head entry is discarded so it cannot block the queue.
            if (info == null || info.config == null)
            {
                this._soalList.RemoveAt(0);
                return null;
            }
            // The head is not due yet and stays queued; because the list is sorted, no later shoal
            // is due either.
            if (info.config.Delay > this.runTime)
            {
                return null;
            }
            // The shoal's window has passed. Example: Delay 10 with duration 20 is released for
            // runTime from 10 to 30, but at runTime 35 it is dropped without spawning.
            if ((info.config.Delay + info.duration) < this.runTime)
            {
                this._soalList.RemoveAt(0);
                return null;
            }
            // A shoal is released only once, because it is removed before its formations are read;
            // startMove stays true from the first release until clear.
            this._soalList.RemoveAt(0);
            this._fishStartMove = true;
            // Formation holds formation ids separated by ';', and each id is read into a
            // FormationInfo on this shoal.
            List<int> ids = info.config.parseIntList(info.config.Formation, ';');
            if (ids == null || ids.Count == 0)
            {
                Debug.LogError("找不到鱼阵 item.config.Formation:" + info.id);
                return null;
            }
            int count = ids.Count;
            for (int i = 0; i < count; i++)
            {
                this.readFormation(info, ids[i]);
            }
            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataFish[] getFishList()
        {
            return Enumerable.ToArray<DataFish>(this._dataFish.Values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShoalInfo getSoalInfo(uint id)
        {
            return this._soalList.Find(s => s.id == id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShoalInfo[] getSoalList()
        {
            return this._soalList.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isDead(uint fishid)
        {
            return this._deadFishList.Contains(fishid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onUpdate()
        {
            if (!this.isFrozen)
            {
                // A frozen scene keeps its last runTime, but nearEndtime is still recomputed.
                this._runTime = this.useTime + GlobalTool.timeOut(this.recvTime);
            }
            float num = this.totolTime - this.runTime;
            // Example: totolTime 120 and runTime 116 leave 4, which is at most 5, so nearEndtime
            // becomes true.
            this._isNearEndtime = num <= s_nearSceneEndTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readFormation(ShoalInfo shoal, int Formationid)
        {
            if (shoal == null)
            {
                return;
            }
            // All formation rows that share this FormationID, one per fish slot.
            LanvoVex.tDictFormation[] items = ValbeRo.ManagerBase<DictManager, IDictManager>.instance.getConfigsById<LanvoVex.tDictFormation>(LanvoVex.tDictFormation.ItemDefine.FormationID, (uint) Formationid);
            if (items == null || items.Length == 0)
            {
                Debug.LogError("找不到鱼阵 DictManager:" + Formationid);
            }
            else
            {
                FormationInfo info = new FormationInfo();
                info.setId((uint) Formationid);
                int length = items.Length;
                for (int i = 0; i < length; i++)
                {
                    LanvoVex.tDictFormation item = items[i];
                    // The fish's identity comes from the shoal id, the formation id and the row's
                    // FormationIndex.
                    DataFish fish = new DataFish(shoal.id, (uint) Formationid, (uint) items[i].FormationIndex);
                    fish.setTypeid((uint) item.FishID);
                    // Rows rejected by filer produce no fish and no entry in the FormationInfo.
                    if (!this.filer(fish))
                    {
                        continue;
                    }
                    fish.setPathId((uint) item.PathID);
                    fish.sceneid = DataModule<DataGame>.instance.scene.id;
                    fish.duration = shoal.duration;
                    fish.delay = shoal.config.Delay;
                    fish.speed = shoal.config.PerSpeed;
                    fish.startPercent = item.Per;
                    // Unknown Type values fall back to AlongPath, and rows with both R_Velocity
                    // and Radius at zero are forced to AlongPath whatever Type says.
                    fish.moveType = GlobalTool.getEnumValue<DataFish.MoveType>(item.Type, DataFish.MoveType.AlongPath);
                    if (item.R_Velocity == 0f && item.Radius == 0f)
                    {
                        fish.moveType = DataFish.MoveType.AlongPath;
                    }
                    // The fish is registered through the scene held by DataGame rather than
                    // directly on this instance, and only if its id is not on the dead list.
                    if (!this.isDead(fish.id))
                    {
                        DataModule<DataGame>.instance.scene.addFish(fish);
                        info.addFish(fish.id);
                    }
                }
                // The FormationInfo is attached even when every row was filtered out.
                shoal.addFormation(info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataFish getFish(uint fishid)
        {
            if (this._dataFish.ContainsKey(fishid))
            {
                return this._dataFish[fishid];
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeFish(uint fishid)
        {
            this._dataFish.Remove(fishid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool filer(DataFish fish)
        {
            // Excludes fish without a usable config and fish of Type 4; Types 5 and 7 pass only
            // when their DataSwitch flags are on, with false as the default; any other type
            // passes.
            if (SystemObjectEx.IsNullOrDestroyed(fish.config))
            {
                return false;
            }
            if (fish.config.Type == 4)
            {
                return false;
            }
            if (fish.config.Type == 5)
            {
                return DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TICKET_FISH, false);
            }
            if (fish.config.Type == 7)
            {
                return DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TORPEDO, false);
            }
            return true;
        }

        public uint id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public float totolTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public long recvTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public float useTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._useTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._useTime = value;
                // Setting useTime also resets runTime to the same value, so the new base applies
                // before the next onUpdate.
                this._runTime = value;
            }
        }

        public string backPic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public bool isFrozen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public float runTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._runTime;
            }
        }

        public bool nearEndtime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._isNearEndtime;
            }
        }

        public bool startMove
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._fishStartMove;
            }
        }
    }
}
