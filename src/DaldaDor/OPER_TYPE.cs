/*
 * Enum with two members, TYPE_SAVE and TYPE_DRAW, implicitly 0 and 1.
 */
namespace DaldaDor
{
    public enum OPER_TYPE
    {
        TYPE_SAVE,
        TYPE_DRAW,
    }
}
