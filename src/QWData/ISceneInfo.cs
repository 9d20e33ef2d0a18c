/*
 * Contract for the fish scene: the current shoal and its formations, live and dead fish by id, a
 * freeze flag, timing values and a background picture. onUpdate advances the scene and clear
 * resets it.
 */
using FishStructs;
using QWData;
using LanvoVex;
using ValbeRo;

namespace QWData
{
    public interface ISceneInfo
    {
        IShoalInfo getCurShoal();
        void addShoal(ShoalInfo shoal);
        void removeFish(uint fishid);
        long recvTime { get; set; }
        bool isFrozen { get; set; }
        bool nearEndtime { get;  }
        bool startMove { get; }
        float useTime { get; set; }
        float runTime { get;  }
        float totolTime { get; set; }
        void addDeadFish(uint fishid);
        DataFish getFish(uint fishid);
        void clear();
        uint id { get; set; }
        string backPic { get; set; }
        void addFish(DataFish fish);
        void onUpdate();
        bool isDead(uint fishid);
    }

    /// <summary>
    /// A shoal pairs its scene configuration with a duration and exposes its formations as an
    /// array.
    /// </summary>
    public interface IShoalInfo
    {
        tDictSceneShoal config { get; set; }
        float duration { get; set; }
        FormationInfo[] getFormationList();
        void clear();
    }
}
