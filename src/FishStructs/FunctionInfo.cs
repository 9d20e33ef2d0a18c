/*
 * Pairs a uint id with a single-byte status, so status can only hold 0–255.
 */
namespace FishStructs
{
    public class FunctionInfo
    {
        public uint id;
        public byte status;
    }
}
