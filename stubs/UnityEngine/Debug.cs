using System;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in for the Unity engine's log: writes to the console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
