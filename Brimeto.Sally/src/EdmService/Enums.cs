/*
 * Defines uint-backed enumerations for the power states of the RFE and SRX boards, the two fast
 * DACs in the Sara FPGA and their output modes, the temperature-compensation access mode and the
 * reference Cg output mode. Each type and most members carry a System.ComponentModel
 * DescriptionAttribute, so readable text can be fetched by reflection at run time. The types share
 * no state and need no call order; they are plain value sets. Because every underlying type is
 * uint, a cast from any uint compiles and succeeds even when no member matches the number.
 */
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    /// Invalid is numbered 0, so default(RfePowerState), an unassigned field or a zeroed uint all
    /// read as Invalid rather than Off, which starts at 1.
    /// </summary>
    [System.ComponentModel.Description("Availible power state on RFE board.")]
    public enum RfePowerState : uint
    {
        [System.ComponentModel.Description("Unknown/invalid power state due to erroneous settings.")]
        Invalid = 0,
        /// <summary>
        /// Every member has an explicit number, so reordering these lines changes no value, while
        /// changing a number changes the uint behind that name.
        /// </summary>
        [System.ComponentModel.Description("No power for RFE activated.")]
        Off = 1,
        [System.ComponentModel.Description("Power to all i2c circuits.")]
        I2c = 2,
        [System.ComponentModel.Description("Power to GW motor control circuit.")]
        Gwi = 3,
        [System.ComponentModel.Description("Static attenuation as set by slow DAC:s.")]
        Static = 4,
        [System.ComponentModel.Description("Jtag/Boot- mux locked to RFE board. Possible to Jtag Sara Fpga.")]
        JtagEnabled = 5,
        [System.ComponentModel.Description("Enables 1V2D.")]
        Digital = 6,
        [System.ComponentModel.Description("FPGA running")]
        Fpga = 7,
        [System.ComponentModel.Description("Dynamic attenuation controlled by Sara FPGA.")]
        Dynamic = 8,
    }

    /// <summary>
    /// Unlike RfePowerState, Off is 0 here, so the default SrxPowerState is Off. The two enums do
    /// not line up by number: SrxPowerState.I2c is 1 while RfePowerState.I2c is 2, so a numeric
    /// cast between them picks the wrong state.
    /// </summary>
    [System.ComponentModel.Description("Power state for SRX board.")]
    public enum SrxPowerState : uint
    {
        [System.ComponentModel.Description("No Power on on SRX board.")]
        Off = 0,
        [System.ComponentModel.Description("Possible to access I2c circuites on SRX board.")]
        I2c = 1,
        [System.ComponentModel.Description("10Mhz clock is running and deliver the clock out to other devices in system.")]
        SyncClock10MHz = 2,
        [System.ComponentModel.Description("I/O mux set for Jtag on SRX board and power enough to Jtag code for Dafne FPGA.")]
        JtagEnable = 3,
        [System.ComponentModel.Description("Dafne FPGA power. Dafne has loaded code and is configured.\nDafne reset signal is NOT released.")]
        FpgaConfigured = 4,
        [System.ComponentModel.Description("Dafne reset signal is released and Dafen is running.")]
        FpgaRun = 5,
        [System.ComponentModel.Description("The analog parts, input to 2Gs ADC, are power up.")]
        AnalogInput = 6,
        [System.ComponentModel.Description("A state under development. For now is the 2Gs ADC set into power save mode.")]
        PowerSave = 7,
    }

    /// <summary>
    /// Only 1 and 2 are named. default(SaraDacId) is 0, which matches neither DAC, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [System.ComponentModel.Description("The Sara FPGA on RFE board controls two fast DAC:s. The DAC controls are equals, so all requests with setting to a DAC\nhas an identifier for which DAC to access.")]
    public enum SaraDacId : uint
    {
        Dac1 = 1,
        Dac2 = 2,
    }

    /// <summary>
    /// Only Ac carries an explicit number, and the rest count up from it: Fixed is 1, Inc 2, Square
    /// 3, Tri 4, Tabsync 5 and Tab 6. Inserting a member in the middle would renumber every member
    /// after it.
    /// </summary>
    [System.ComponentModel.Description("Ac mode is operative mode, others are for debug/diagnostics.")]
    public enum SaraFpgaDacMode : uint
    {
        [System.ComponentModel.Description("Amplitude Correction mode. The mode in Sara FPGA during scanning (normal mode).")]
        Ac = 0,
        [System.ComponentModel.Description("Fixed output, DacStartValue in debug register decides level")]
        Fixed,
        [System.ComponentModel.Description("Incremental mode, DacStartValue/DacEndValue in debug register decides range.")]
        Inc,
        [System.ComponentModel.Description("Square mode, DacStartValue/DacEndValue in debug register decides min/max.")]
        Square,
        [System.ComponentModel.Description("Triangular mode, DacStartValue/DacEndValue in debug register decides range.")]
        Tri,
        [System.ComponentModel.Description("Should better be named \"UnSync Mode\" Runs tables exact as \"AC\" mode, but without waiting for DacTrigg signal,\nNumberOfTables in debug register decides how many tables will be used.")]
        Tabsync,
        [System.ComponentModel.Description("Tabular mode, Run just one table over and over. TableIndex in debug register decides table to use.")]
        Tab,
    }

    /// <summary>
    /// Manuel is 1 and Automatic takes the next value, 2, while Sequential is set to 3 explicitly.
    /// No member is 0, so the default value names no mode.
    /// </summary>
    [System.ComponentModel.Description("To avoid conflict when production SW and internal calibration process are accessing\nSara FPGA at the same time this mode can change access behaviour.")]
    public enum SaraAtnTemperatureCompMode : uint
    {
        [System.ComponentModel.Description("RFE temperature are read and new compensation coefficients are sent to\nSara FPGA every time Sara FPGA are accessed with a request.")]
        Manuel = 1,
        [System.ComponentModel.Description("RFE temperature are read and Sara FPGA are updated with new temperature coefficients by a timer interval.")]
        Automatic,
        /// <summary>
        /// Sequential has no DescriptionAttribute, so a reflection lookup for one on this member
        /// finds none.
        /// </summary>
        Sequential = 3,
    }

    /// <summary>
    /// AveragedData is 0 and is therefore the default value; the three members are numbered 0 to 2
    /// without gaps.
    /// </summary>
    [System.ComponentModel.Description("Set the mode for how data will be delivered from the function request RefCgOutputMode.")]
    public enum RefCgOutputMode : uint
    {
        [System.ComponentModel.Description("Cg data is delivers as average data. Every averaged data in on event.")]
        AveragedData = 0,
        [System.ComponentModel.Description("Reference pulse Cg is delived as a array with data with single shoots.")]
        EventSingleShoot = 1,
        [System.ComponentModel.Description("Reference pulse Cg is traced as a array with data with single shoots.")]
        TraceSingleShoot = 2,
    }
}
