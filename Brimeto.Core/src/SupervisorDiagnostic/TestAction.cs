/*
 * Selects a simulated condition for diagnostics; zero (None) means no valid action, and
 * SimulateBatteryCritical is the only action defined.
 */
using System.ComponentModel;

namespace Brimeto.Core.SupervisorDiagnostic
{
    public enum TestAction : uint
    {
        [Description("None/Invalid")]
        None = 0,
        [Description("Pretend that battery is critical.")]
        SimulateBatteryCritical = 1,
    }
}
