/*
 * Handles the hit-miss message without reading it and always returns true.
 */
using ValbeRo;
namespace DaldaDor
{
    public class RecvHitFishMiss : RecvmsgBase
    {
        public RecvHitFishMiss()
            : base()
        {
        }

        protected override bool onRecv()
        {
            return true;
        }
    }
}
