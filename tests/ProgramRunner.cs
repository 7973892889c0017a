/*
 * Runs a console assembly's Main through reflection while capturing everything it writes to
 * Console.Out, and creates unique temporary folders for tests.
 */
using System;
using System.IO;
using System.Reflection;

namespace Tests
{
    /// <summary>Starts a console program's Main as mono would, and returns what it printed.</summary>
    static class ProgramRunner
    {
        public static string RunMain(string assemblyName, string typeName, params string[] args)
        {
            // Main is looked up whether it is public or not.
            MethodInfo main = Assembly.Load(assemblyName).GetType(typeName)
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            TextWriter saved = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // args is wrapped in an object array so that Main receives it as its single
                // string[] parameter.
                main.Invoke(null, new object[] { args });
            }
            finally
            {
                // Restored in finally so later tests write to the real console even when Main
                // throws.
                Console.SetOut(saved);
            }
            return output.ToString();
        }

        public static string NewTempFolder()
        {
            // The "N" GUID format gives 32 hex digits with no hyphens, so each call gets a fresh
            // folder name.
            string folder = Path.Combine(Path.GetTempPath(), "qtm-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
