/*
 * Asks the game server for the current user's worn-item list, identified by the user's uin.
 */
using FishStructs;
using QWData;
using ValbeRo;

public class ReqUserEquipedItem : ReqmsgBase
{
    public void req()
    {
        protoUserWearedItemsRequest submit = new();
        submit.uin = DataUser.instance.uin;
        send(submit, SEVER_TYPE.GAME_SERVER);
    }
}
