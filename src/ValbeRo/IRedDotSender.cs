/*
 * Red-dot source that pushes a show flag and a count.
 */
namespace ValbeRo
{
    public interface IRedDotSender
    {
        void sendShow(bool show, int count);
    }
}
