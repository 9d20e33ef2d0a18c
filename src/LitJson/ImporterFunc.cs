namespace LitJson
{
    // NOTE: MonoDevelop only asks to import the namespace if the class is used inside a method,
    //  if it is used as a type for a field or a constructor parameter, the "using LitJson"
    //  statement won't be added.
    //  That's even though the rest of the generated "using" statements are added correctly;
    //  it's OK in Visual Studio, so it seems to be a bug in MonoDevelop.

    // First, a non-generic delegate that can be stored as a field or property of
    //  non-generic classes - such as JsonMapper

    internal delegate object ImporterFunc (object input);

    // Then a generic delegate that can be stored as a field or property of
    //  generic classes - such as JsonMapper.ImporterRegistry

    public delegate TValue ImporterFunc<TJson, TValue> (TJson input);
}
