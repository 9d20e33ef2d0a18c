// Stand-in for HideModule.codegen's Codegen attribute (HideModule code-generation plug-in): a marker on the methods and constructors that the tool rewrites; nothing is rewritten here.
using System;

namespace HideModule.codegen
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class CodegenAttribute : Attribute { }
}
