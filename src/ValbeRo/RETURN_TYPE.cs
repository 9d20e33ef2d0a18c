/*
 * Three-value enum: KEY, VALUE or EMPTY, implicitly 0, 1 and 2.
 */
namespace ValbeRo {
    public enum RETURN_TYPE {
        KEY,
        VALUE,
        EMPTY,
    }
}
