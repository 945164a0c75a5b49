/*
 * Adds the x64 or x86 folder beside this assembly to the process Path, so native libraries
 * matching the running bitness can be found.
 */
using System;
using System.IO;
using System.Reflection;
using Brimeto.SOLVOFEN.Pointmatcher;

namespace Brimeto.SOLVOFEN.Pointmatcher
{
    internal class DependencyManager
    {
        internal static void CheckAndSetDllSearchPath()
        {
            // A pointer size of 8 bytes means a 64-bit process.
            var while64 = IntPtr.Size == 8;
            var dllpath64 = Path.GetDirectoryName(Assembly.GetAssembly(typeof(DependencyManager)).Location);
            var oldpath = Environment.GetEnvironmentVariable("Path");

            if (dllpath64 != null)
            {
                var swig = Path.Combine(dllpath64, while64 ? "x64" : "x86");
                // Contains is a substring test, so any longer entry that holds this path also
                // counts as already present.
                if (oldpath == null || !oldpath.Contains(swig))
                {
                    Environment.SetEnvironmentVariable("Path", oldpath + ";" + swig, EnvironmentVariableTarget.Process);
                }
            }

        }
    }
}
