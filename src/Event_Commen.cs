/// <summary>
/// Event keys shared by the hall and the game scene. Values are positional.
/// </summary>
public enum Event_Commen
{
    recvAutographInfo,
    recvBackpackItemCount,
    recvBackpackItemInfo,
    recvCoinChange,
    recvDictCommen,
    recvHeartBeat,
    recvLanguageString,
    recvMatchStatus,
    recvPayCheck,
    recvRechargeEx,
    recvSendBroad,
    recvTrumpetBroad,
    recvUpdateAccountInfo,
}
