/*
 * Match room categories. None is -1 and MyGame uses the outlying value 99.
 */
using FishStructs;
using LitJson;
using ValbeRo;

namespace QWData
{ 
    public enum MatchRoomType {
        None = -1,
        Quick = 7,
        Elite = 8,
        Especially = 9,
        MyGame = 99 //代表我的比赛（比赛中，未开赛）
    }
}
