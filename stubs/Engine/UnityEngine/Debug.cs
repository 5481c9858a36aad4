// Stand-in for Unity's Debug (engine, plain stand-in): prints and keeps the messages for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Lacks Unity's LogWarning, LogException and the overloads that take a context object.
    /// </summary>
    public static class Debug
    {
        public static List<string> Logs { get; } = new List<string>();

        public static List<string> Errors { get; } = new List<string>();

        public static void Log(object p_message)
        {
            string l_text = p_message?.ToString() ?? "Null";
            Logs.Add(l_text);
            Console.WriteLine(l_text);
        }

        public static void LogError(object p_message)
        {
            string l_text = p_message?.ToString() ?? "Null";
            Errors.Add(l_text);
            Console.Error.WriteLine("Error: " + l_text);
        }

        internal static void Clear()
        {
            Logs.Clear();
            Errors.Clear();
        }
    }
}
