/*
 * Sends a claim for the seven-day reward of the given type for the current user to the game
 * server, with a wait window shown until the reply arrives.
 */
namespace DaldaDor
{
    using FishStructs;
    using QWData;
    using ValbeRo;
    using System.Runtime.CompilerServices;

    public class ReqSevenDaysReward : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void req(int type)
        {
            WaitWindow.instance.show(0f, false, null);
            protoReceiveNewbeeRewardRequest obj = new protoReceiveNewbeeRewardRequest();
            obj.uin = DataModule<DataUser>.instance.uin;
            // The cast makes a negative type wrap; for example, -1 becomes 4294967295.
            obj.type = (uint) type;
            this.send(obj, SEVER_TYPE.GAME_SERVER);
        }
    }
}
