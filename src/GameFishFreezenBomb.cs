/// <summary>
/// Adds nothing to GameFish; all behaviour is inherited.
/// </summary>
public class GameFishFreezenBomb : GameFish
{


}
