/*
 * Handles the bank-coin access reply by decoding the message body and storing the returned bank
 * and wallet coin balances in the account manager.
 */
using ValbeRo;

namespace DaldaDor
{
    public class RecvAccessBankCoinResponse : RecvmsgBase
    {
        protected override bool onRecv()
        {
            base.onRecv();
            FishStructs.AccessBankCoinRespone resp = new FishStructs.AccessBankCoinRespone(msgdata);
            AccountManger.instance.SetBankCoin(resp.bank_coin);
            AccountManger.instance.SetCoin(resp.coin);
            return true;
        }
    }
}
