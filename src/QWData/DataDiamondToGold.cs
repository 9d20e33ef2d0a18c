/*
 * Data-module entry point that forwards an exchange count to ReqDiamondToGold.
 */
using ValbeRo;

namespace QWData
{
    public class DataDiamondToGold :DataModule<DataDiamondToGold>
    {
        public void req(long count)
        {
            DaldaDor.ReqDiamondToGold.sendReq(count);
        }
    }
}
