// Stand-in for Beebyte.Obfuscator's attributes (Beebyte Obfuscator plug-in): markers that keep a name through renaming; nothing is renamed here.
using System;

namespace Beebyte.Obfuscator
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class SkipRenameAttribute : Attribute { }
}
