/*
 * Each category is its own bit, 1 to 64, so categories combine with OR (FactoryCalibration |
 * FactoryConfiguration = 3); All sets all 16 bits, including unnamed ones above Constant.
 */
using System.ComponentModel;

namespace Brimeto.Core.Variables
{
    [Description("Variables shall be classified to categories to be able to backup factory variables and clear user variables.")]
    public enum VariableCategory : ushort
    {
        None = 0,
        FactoryCalibration = 1 << 0,
        FactoryConfiguration = 1 << 1,
        OperationalStatus = 1 << 2,
        UserCalibration = 1 << 3,
        UserConfiguration = 1 << 4,
        Test = 1 << 5,
        Constant = 1 << 6,
        [Description("All categories")]
        All = 0xFFFF,
    }
}
