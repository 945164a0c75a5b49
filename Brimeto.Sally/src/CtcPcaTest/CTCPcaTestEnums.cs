namespace Brimeto.Sally.CtcPcaTest {
    using System.ComponentModel;

    /// <summary>
    /// <para>Specifies different types of test.</para>
    /// 
    /// </summary>
    [Description("Specifies different types of test.")]
    public enum SdramTest : byte {
        /// <summary>
        /// Zero means no test has run, so a result read before any test starts reads as NoTest.
        /// </summary>
        [Description("No test has been executed.")]
        NoTest = 0, ///< No test has been executed.
        [Description("A simple write / read test")]
        Simple = 1, ///< A simple write / read test
        [Description("A complete suite of SDRAM tests")]
        Complex = 2, ///< A complete suite of SDRAM tests
    }
    /// <summary>
    /// Function specific variants of the XNP function that CtcPcaTest responds to.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// Reading the result before a start returns the last test run, or NoTest if none has run.
        /// </summary>
        SdramTestGetResult = 1, ///< Get the result of the latest SDRAM test.
        SdramTestStart = 2, ///< Start a SDRAM test session.
        I2cScan = 3, ///< I2C scan.
        I2cRead = 4, ///< I2C read a byte.
        I2cWrite = 5, ///< I2C write a byte.
    }
}
