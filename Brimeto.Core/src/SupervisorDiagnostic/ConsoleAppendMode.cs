/*
 * Flag set for how console output is written to a file: Create and Append are separate bits, so
 * the type itself allows both together (0x3), and Redirect adds 0x4.
 */
using System;
using System.ComponentModel;

namespace Brimeto.Core.SupervisorDiagnostic

{
    [Flags]
    public enum ConsoleAppendMode : uint
    {
        [Description("Pipe is not used")]
        None = 0,
        [Description("Create new file / replace existing")]
        Create = 0x1,
        [Description("Create file if none, append if existing")]
        Append = 0x2,
        [Description("(for error only) redirect to output")]
        Redirect = 0x4,
    }
}
