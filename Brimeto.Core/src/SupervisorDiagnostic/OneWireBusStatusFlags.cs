/*
 * Status of the OneWire bus in which each fault is its own bit; without [Flags], a combined value
 * such as 0x3 prints as the number 3 rather than as names.
 */
using System.ComponentModel;

namespace Brimeto.Core.SupervisorDiagnostic
{
    public enum OneWireBusStatusFlags : uint
    {
        [Description("No flags set. All is okay.")]
        AllOk = 0,
        [Description("OneWire bus is grounded.")]
        ErrorBusGrounded = 0x1,
        [Description("There was a problem with driver.")]
        DriverIssue = 0x2,
    }
}
