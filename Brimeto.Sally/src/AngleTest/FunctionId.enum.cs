using Brimeto.Types;
using Brimeto.IO;
using Brimeto.Limits;
using Brimeto.Types.Devices;
using Brimeto.Logging;

namespace Brimeto.Sally.AngleTest {
    /// <summary>
    /// ID's for angle functions
    /// </summary>
	public enum FunctionId:byte {
        /// <summary>
        ///  Set register (Load weim with number/exponent, load fpga with command)
        /// </summary>
        SetCcdRegister = 1,        //  Set register (Load weim with number/exponent, load fpga with command)
        /// <summary>
        ///  Read acknowledge from fpga by command
        /// </summary>
        GetCcdRegister = 2,        //  Read acknowledge from fpga by command
        /// <summary>
        ///  Read one line
        /// </summary>
        ReadLine = 3,        //  Read one line
        /// <summary>
        ///  Read one picture
        /// </summary>
        ReadPicture = 4,        //  Read one picture
        /// <summary>
        ///  Start fpga
        /// </summary>
        StartFpga = 5,        //  Start fpga
        /// <summary>
        ///  Calculate coarse angle from the ccd lines.
        /// </summary>
        CalcCoarseAngle = 6,        //  Calculate coarse angle from the ccd lines.
        /// <summary>
        ///  Init with SW and HW reset (active use)
        /// </summary>
        InitSensors = 8,        //  Init with SW and HW reset (active use)
        /// <summary>
        ///  Set row to be scanned
        /// </summary>
        SetRow = 9,        //  Set row to be scanned
        /// <summary>
        ///  Set peak threshold
        /// </summary>
        SetPeakThreshold = 10,        //  Set peak threshold
        /// <summary>
        /// û No longer used ????? (S6 Compare encoder speed and angle calc one threshold mode)
        /// </summary>
        ReadAngle = 20,        // û No longer used ????? (S6 Compare encoder speed and angle calc one threshold mode)
        /// <summary>
        /// Start continuous fine angle calc at rate and center row
        /// </summary>
        StartFineAngle = 21,        // Start continuous fine angle calc at rate and center row
        /// <summary>
        /// Stop continuous fine angle calc
        /// </summary>
        StopFineAngle = 22,        // Stop continuous fine angle calc
        /// <summary>
        /// Start continuous coarse angle calc at rate
        /// </summary>
        StartCoarseAngle = 24,        // Start continuous coarse angle calc at rate
        /// <summary>
        /// Stop continuous coarse angle calc at rate
        /// </summary>
        StopCoarseAngle = 25,        // Stop continuous coarse angle calc at rate
        /// <summary>
        /// û No longer in use
        /// </summary>
        TestSensors = 26,        // û No longer in use 
        /// <summary>
        /// û No longer in use
        /// </summary>
        SendToFpga = 27,        // û No longer in use
        /// <summary>
        /// û Start test of coarse angle hardware
        /// </summary>
        StartCheckCoarse = 7,        // û Start test of coarse angle hardware
        /// <summary>
        /// û Stop test of coarse angle hardware
        /// </summary>
        StopCheckCoarse = 14,        // û Stop test of coarse angle hardware
        /// <summary>
        /// û Start test of fine angle hardware
        /// </summary>
        StartCheckFine = 15,        // û Start test of fine angle hardware
        /// <summary>
        /// û Stop test of fine angle hardware
        /// </summary>
        StopCheckFine = 16,        // û Stop test of fine angle hardware
        /// <summary>
        /// NOT USED - Calculate fine angle (used by ASW only) 
        /// </summary>
        CalcFineAngle = 17,        // NOT USED - Calculate fine angle (used by ASW only) 
        /// <summary>
        /// When SIO is changed, the pic32 needs to be reset with this function
        /// </summary>
        RestartAngles = 18,        // When SIO is changed, the pic32 needs to be reset with this function
        /// <summary>
        /// Using the long int sin cos variant, instead of sending the original sin cos bits.
        /// </summary>
        SendCosSinVarToFpga = 19,        // Using the long int sin cos variant, instead of sending the original sin cos bits.
        /// <summary>
        /// Set any good pixel row (used only by ASW calibration)
        /// </summary>
        SetFineRow = 28,        // Set any good pixel row (used only by ASW calibration)
        /// <summary>
        /// Start check arctg mode
        /// </summary>
        StartCheckArctg = 29,        // Start check arctg mode
        /// <summary>
        /// Stop check arctg mode
        /// </summary>
        StopCheckArctg = 30,        // Stop check arctg mode
        /// <summary>
        /// û Start corrupt ccd, remove sensor (FOR TEST ONLY)
        /// </summary>
        RemoveSensor = 31,        // û Start corrupt ccd, remove sensor (FOR TEST ONLY)
        /// <summary>
        /// Start read stable coarse angle
        /// </summary>
        StartReadCoarse = 32,        // Start read stable coarse angle
        /// <summary>
        /// Stop read stable coarse angle
        /// </summary>
        StopReadCoarse = 33,        // Stop read stable coarse angle
        /// <summary>
        /// Return status after  StartReadCoarse
        /// </summary>
        CheckAngle = 34,        // Return status after  StartReadCoarse
        /// <summary>
        /// û No longer in use
        /// </summary>
        ReadCoarseLine = 36,        // û No longer in use
        /// <summary>
        /// 1-th / 4-th coarse reading. Used for ca
        /// </summary>
        CoarseMonitoring = 37,        // 1-th / 4-th coarse reading. Used for ca
        /// <summary>
        /// Start check speed and encoder measurement
        /// </summary>
        StartCompeareCoarse = 38,        // Start check speed and encoder measurement
        /// <summary>
        /// Stop check speed and encoder measurement
        /// </summary>
        StopCompeareCoarse = 39,        // Stop check speed and encoder measurement
        /// <summary>
        /// û Start compare encoder speed and angle calc (used on S6 fw only)
        /// </summary>
        StartCompeareSpeed = 11,        // û Start compare encoder speed and angle calc (used on S6 fw only)
        /// <summary>
        /// Stop check speed and angle compare
        /// </summary>
        StopCompeareSpeed = 40,        // Stop check speed and angle compare
        /// <summary>
        /// Set Angle offset 
        /// </summary>
        SetAngleOffset = 41,        // Set Angle offset 
        /// <summary>
        /// Change the ccd sensor exposure time.
        /// </summary>
        SetExposureTime = 42,        // Change the ccd sensor exposure time.
        /// <summary>
        /// Read weim and fpga check sum
        /// </summary>
        ReadCheckSum = 45,        // Read weim and fpga check sum
        /// <summary>
        /// Disable test of weim and fpga check sum
        /// </summary>
        DisableFpgaCheckSum = 44,        // Disable test of weim and fpga check sum
        /// <summary>
        /// Enable test of weim and fpga check sum
        /// </summary>
        EnableFpgaCheckSum = 43,        // Enable test of weim and fpga check sum
        /// <summary>
        /// Enable test of weim check sum
        /// </summary>
        EnablePcsCheckSum = 13,        // Enable test of weim check sum
        /// <summary>
        /// û Used for ASW angle calibration
        /// </summary>
        PosToSector = 12,        // û Used for ASW angle calibration
	}
}
