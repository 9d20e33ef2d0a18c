/*
 * Holds a threadProcParam value together with an object parameter.
 */
namespace ValbeRo
{
    internal class ThreasParam
    {
        public threadProcParam func;
        public object param;
    }
}
