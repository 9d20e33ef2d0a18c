/*
 * Sends the game server a wear request carrying the current user's uin, the item type id and a
 * type value.
 */
using FishStructs;

using QWData;
using ValbeRo;

public class ReqEquippingItem : ReqmsgBase
{
    public void req(uint typeId, uint type)
    {
        protoItemWearRequestV1 submit = new();
        submit.uin = DataUser.instance.uin;
        submit.itemTypeId = typeId;
        submit.type = type;
        send(submit, SEVER_TYPE.GAME_SERVER);
    }
}
