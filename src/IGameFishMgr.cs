/*
 * Manages fish by id and answers queries by type, circle, full screen or rectangle. The query
 * methods fill a list the caller passes in rather than returning a new one, so the caller owns the
 * list and can reuse it.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IGameFishMgr
{
    void changeScene();
    void removeFish(uint fishid);
    IGameFish getFish(uint id, bool remove = false);
    List<IGameFish> getTypeFishes(string target);
    void getInCircleFish(ref List<GameFish> outfishList, Vector3 pos, float fRadius);
    void getInFullscreenFish(ref List<GameFish> outfishList);
    void getInAreaFish(ref List<GameFish> outfishList, Vector3 pt1, Vector3 pt2);
    bool FishIsInArea(int layer);
}
