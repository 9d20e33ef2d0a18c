/*
 * Contract that exposes FormationInfo data and advances it from a supplied current time on each
 * update.
 */
using FishStructs;
using ValbeRo;
using LanvoVex;

namespace QWData
{
    public interface IFormationInfo
    {
        FormationInfo data { get; }
        void onUpdate(uint currentTime);
    }
}
