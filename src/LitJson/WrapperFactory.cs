/*
 * Delegate type for a parameterless factory that returns a new IJsonWrapper each time it is
 * called.
 */
namespace LitJson
{
    public delegate IJsonWrapper WrapperFactory ();
}
