// The host's part: loads the start scene in the stand-in engine and runs its frames with typed input.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        EngineHost.Run(args.Length > 0 ? args[0] : "Start", Console.In, Console.Out);
    }
}
