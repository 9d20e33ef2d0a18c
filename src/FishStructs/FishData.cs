/*
 * Wraps a single fishid uint in a class, defaulting to zero.
 */
namespace FishStructs
{
    public class FishData
    {
        public uint fishid;
    }
}
