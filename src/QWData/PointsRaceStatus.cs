/*
 * Points race status values. There is no member for 2, between RaceStart and RaceEnd.
 */
using UnityEngine;

namespace QWData
{
      public enum PointsRaceStatus
      {
            None = 0,
            RaceStart = 1,
            RaceEnd = 3,
      }
}
