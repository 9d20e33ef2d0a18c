/*
 * Holds the debugger's version as a compile-time string constant.
 */
using System;

namespace SRDebugger
{
    using UnityEngine;

    public static class VersionInfo
    {
        public const string Version = "1.6.2";
    }
}
