/*
 * Results of a wealth operation: 0 success, 1 failure, and the fixed code End.
 */
namespace QWData
{
    public enum WEALTH_RESULT
    {
        Success = 0,
        Fail = 1,
        End = 151012
    }

}
