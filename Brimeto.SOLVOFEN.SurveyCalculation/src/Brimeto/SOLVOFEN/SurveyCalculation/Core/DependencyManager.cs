/*
 * Appends an architecture subfolder of the assembly's directory to the process Path, so that
 * native libraries placed in that folder can be located.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
    class DependencyManager
    {
        internal static void CheckAndSetDllSearchPath()
        {
            // When IntPtr.Size is 8, meaning a 64-bit process, the x64 folder is chosen; otherwise
            // the x86 folder is used.
            bool isx86 = IntPtr.Size == 8;

            string folder = isx86 ? "x64" : "x86";

            string libDir = Path.GetDirectoryName(Assembly.GetAssembly(typeof(DependencyManager)).Location);
            string currentSearchPath = Environment.GetEnvironmentVariable("Path");

            if (libDir != null)
            {
                var combinedPath = Path.Combine(libDir, folder);
                // The Contains check keeps repeated calls from appending the same folder twice.
                // The change applies only to the current process.
                if (currentSearchPath == null || !currentSearchPath.Contains(combinedPath))
                {
                    Environment.SetEnvironmentVariable("Path", currentSearchPath + ";" + combinedPath, EnvironmentVariableTarget.Process);
                }
            }
        }
    }
}
