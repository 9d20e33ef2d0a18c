/*
 * Internal LitJson enum with five states naming a position in JSON: inside an array or object, a
 * property or not, or a value.
 */
namespace LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
