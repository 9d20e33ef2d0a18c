/*
 * States of a reward button: not yet reached, claimable, claimed and expired, numbered 0 to 3.
 */
namespace QWData
{
    public enum REWARDBTN_STATUS
    {
        NOTARRIVAL = 0,
        AVAILABLE = 1,
        RECEIVED = 2,
        EXPIRED = 3,
    }
}
