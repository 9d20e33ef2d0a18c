using ValbeRo;
namespace DaldaDor
{
    /// <summary>
    /// Shot replies need no client work; returning true marks the message as handled.
    /// </summary>
    public class RecvRespShoot : RecvmsgBase
    {
        public RecvRespShoot()
            : base()
        {
        }

        protected override bool onRecv()
        {
            return true;
        }
    }
}
