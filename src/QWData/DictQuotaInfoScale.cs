/*
 * Two exchange scale numbers that ResetData sets back to zero together.
 */
namespace QWData
{
    public class DictQuotaInfoScale
    {
        public uint value;
        public uint point;

        public void ResetData()
        {
            value = 0;
            point = 0;
        }
    }
}
