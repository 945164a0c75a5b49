using System.ComponentModel;
using Brimeto.Types;

namespace Brimeto.Sally.SallyInstrument
{
    /// <summary>
    /// Sally capabilities. Each enum constant is a single "thing" that mcuData can be.
    /// </summary>
    public enum CapabilityId : ushort
    {
    /// <summary>
    /// Numbers below 1000 are devices, 1001 to 1040 hardware parts, 5001 to 6055 functions, 7001 to
    /// 7099 main capabilities, 10000 and up options, and 50000 and up internal states. The enum is
    /// backed by ushort, so no value may pass 65535.
    /// </summary>
    DevTestDevice = 1,
        /// <summary>The Positioning Control System device</summary>
        [Description("The Positioning Control System device")]
        DevPcs = 2,

        /// <summary>The Electronic Distance Measurement device</summary>
        [Description("The Electronic Distance Measurement device")]
        DevEdm = 3,

        /// <summary>The Camera Control Circuit device</summary>
        [Description("The Camera Control Circuit device")]
        DevCameraControlCircuit = 4,

        /// <summary>The Camera Control Board device</summary>
        [Description("The Camera Control Board device")]
        DevCcb = 5,

        /// <summary>The Instrument Manager device</summary>
        [Description("The Instrument Manager device")]
        DevIm = 6,

        /// <summary>The Tilt device</summary>
        [Description("The Tilt device")]
        DevTilt = 7,

        /// <summary>The Deflection device</summary>
        [Description("The Deflection device")]
        DevPrismDeflection = 8,

        /// <summary>The tracker device</summary>
        [Description("The tracker device")]
        DevTracker = 11,

        /// <summary>Camera pointing in vertical direction.</summary>
        [Description("Camera pointing in vertical direction.")]
        DevPlummet = 12,

        /// <summary>
        /// Carries only a Description and no summary, unlike the device entries around it. Values 9
        /// and 10 are not assigned between DevPrismDeflection and DevTracker, so a lookup for them
        /// finds no member.
        /// </summary>
        [Description("The Diagnostics device")]
        DevDiag = 13,

        /// <summary>Camera 1 on a CCC board</summary>
        [Description("Camera 1 on a CCC board")]
        Camera1 = 152,

        /// <summary>Camera2 on a CCC board</summary>
        [Description("Camera2 on a CCC board")]
        Camera2 = 153,

        // hardware
        /// <summary>Instrument Manager Controller</summary>
        [Description("Instrument Manager Controller")]
        HwImc = 1001,

        /// <summary>Tilt sensor</summary>
        [Description("Tilt sensor")]
        HwTilt = 1002,

        /// <summary>Power on/off and Led Control</summary>
        [Description("Power on/off and Led Control")]
        HwPlc = 1003,

        /// <summary>Battery and  Wireless control (Wlan, BT, Cirronet)</summary>
        [Description("Battery and  Wireless control (Wlan, BT, Cirronet)")]
        HwBwc = 1005,

        /// <summary>Camera Sensor Board - Camera Plum</summary>
        [Description("Camera Sensor Board - Camera Plum")]
        HwCsbCameraPlum = 1006,

        /// <summary>Sally Receiver</summary>
        [Description("Sally Receiver")]
        HwSrx = 1007,

        /// <summary>Fiber amplifier</summary>
        [Description("Fiber amplifier")]
        HwFat = 1008,

        /// <summary>Processor board EDM</summary>
        [Description("Processor board EDM")]
        HwX35Edm = 1009,

        /// <summary>Processor board PCS</summary>
        [Description("Processor board PCS")]
        HwX35Pcs = 1010,

        /// <summary>Greywedge motor</summary>
        [Description("Greywedge motor")]
        HwGwi = 1011,

        /// <summary>Positioning Control System board</summary>
        [Description("Positioning Control System board")]
        HwPcs = 1012,

        /// <summary>Vertical Angle board</summary>
        [Description("Vertical Angle board")]
        HwSmsbVertical = 1013,

        /// <summary>Horizontal Angle board</summary>
        [Description("Horizontal Angle board")]
        HwSmsbHorizontal = 1014,

        /// <summary>Accelerometer</summary>
        [Description("Accelerometer")]
        HwAcb1 = 1015,

        /// <summary>Accelerometer</summary>
        [Description("Accelerometer")]
        HwAcb2 = 1016,

        /// <summary>Power and Communication Contact</summary>
        [Description("Capability representing a power and communication contact board (PowerFuseConnector).")]
        HwPfc = 1017,

        /// <summary>Slip Ring Board</summary>
        [Description("Capability representing a board and its slip rings that are brushed against (SlipRingBoard).")]
        HwSlr = 1018,

        /// <summary>Camera Tracker Control</summary>
        [Description("Camera Tracker Control")]
        HwCtc = 1019,

        /// <summary>Camera Tracker Laser</summary>
        [Description("Camera Tracker Laser")]
        HwCtl = 1020,

        /// <summary>Camera Tracker Receiver</summary>
        [Description("Camera Tracker Receiver")]
        HwCtr = 1021,

        /// <summary>Camera Control Board</summary>
        [Description("Camera Control Board")]
        HwCcb = 1022,

        /// <summary>Camera Board - Panorama camera</summary>
        [Description("Camera Board - Panorama camera")]
        HwCsbPanorama = 1023,

        /// <summary>Camera Board - Overview camera</summary>
        [Description("Camera Board - Overview camera")]
        HwCsbOverview = 1024,

        /// <summary>Camera Board - Primary (Measure) camera</summary>
        [Description("Camera Board - Primary (Measure) camera")]
        HwCsbMeasure = 1025,

        /// <summary>Camera Board - Tele camera</summary>
        [Description("Camera Board - Tele camera")]
        HwCsbTele = 1026,

        /// <summary>Servo focus unit</summary>
        [Description("Servo focus unit")]
        HwServoFocus = 1027,

        /// <summary>Laser pointer</summary>
        [Description("Laser pointer")]
        HwLaserPointer = 1028,

        /// <summary>Deflection Prism Combo board</summary>
        [Description("Deflection Prism Combo board")]
        HwDpc = 1029,

        /// <summary>Deflection Prism Sensor board</summary>
        [Description("Deflection Prism Sensor board")]
        HwDps = 1030,

        /// <summary>Simulated</summary>
        [Description("This device is running on simluated hardware.")]
        HwSimulated = 1031,

        /// <summary>EDM RF electronics</summary>
        [Description("EDM RFE")]
        HwRfe = 1032,

        /// <summary>Capability representing the board that controls the tracker fliparm.</summary>
        [Description("Capability representing the board that controls the tracker fliparm.")]
        HwTrackerFlipArm = 1033,

        /// <summary>Brush-pins board.</summary>
        [Description("Capability representing a set of brush-pins on its board.")]
        HwBrs = 1034,

        /// <summary>Capability representing a radio communication board.</summary>
        [Description("Capability representing a radio communication board.")]
        HwRpl = 1035,

        /// <summary>Capability representing a USB mass storage connector</summary>
        [Description("Capability representing a USB mass storage connector board.")]
        HwUmb = 1036,

        /// <summary>Capability representing a battery connection board.</summary>
        [Description("Capability representing a battery connection board.")]
        HwBcb = 1037,

        // Target illumination
        [Description("Target Illumination")]
        HwTil = 1038,

        /// <summary>Capability representing a radio communication board 2.</summary>
        [Description("Capability representing a radio communication board 2.")]
        HwRpl2 = 1039,

        /// <summary>Capability representing a radio communication board 3.</summary>
        [Description("Capability representing a radio communication board 3.")]
        HwRpl3 = 1040,

        // Function capabilities.
        /// <summary>FuncPrismMeasure</summary>
        [Description("The instrument can do prism measurements.")]
        FuncPrismMeasure = 5001,

        /// <summary>FuncDrMeasure</summary>
        [Description("The instrument can do DR measurements.")]
        FuncDrMeasure = 5002,

        /// <summary>FuncAngles</summary>
        [Description("The instrument can stream and measure angles.")]
        FuncAngles = 5003,

        /// <summary>FuncLevel</summary>
        [Description("The instrument can measure tilt and do leveling.")]
        FuncLevel = 5004,

        /// <summary>FuncScan</summary>
        [Description("The instrument can scan.")]
        FuncScan = 5005,

        /// <summary>FuncPositioning</summary>
        [Description("The instrument can do positioning and change face.")]
        FuncServo = 5006,

        /// <summary>FuncJoystick</summary>
        [Description("The instrument can do joystick.")]
        FuncJoystick = 5007,

        /// <summary>FuncAutoLock</summary>
        [Description("The instrument can lock on and search.")]
        FuncAutolock = 5008,

        /// <summary>FuncLaserpointer</summary>
        [Description("The instrument can turn on a laser-pointer.")]
        FuncLaserpointer = 5009,

        /// <summary>FuncCoarseLevel</summary>
        [Description("The instrument can measure coarse tilt-values when tilt is out of range.")]
        FuncCoarseLevel = 5010,

        /// <summary>FuncTemperature</summary>
        [Description("The instrument can measure temperature.")]
        FuncTemperature = 5011,

        /// <summary>FuncPressure</summary>
        [Description("The instrument can measure pressure.")]
        FuncPressure = 5012,

        /// <summary>FuncPower</summary>
        [Description("The instrument can deliver power states and battery-level.")]
        /// <unstable />
        FuncPower = 5013,

        // 5014 is removed

        /// <summary>FuncMeasureCamera</summary>
        [Description("The instrument can shoot picture and show video with the Primary (Measure) camera.")]
        FuncMeasureCamera = 5018,

        /// <summary>FuncTeleCamera</summary>
        [Description("The instrument can shoot picture, show video and focus with the Tele-camera.")]
        FuncTeleCamera = 5019,

        /// <summary>FuncOverviewCamera</summary>
        [Description("The instrument can shoot picture and show video with the Overview-camera.")]
        FuncOverviewCamera = 5020,

        /// <summary>FuncPanoramaCamera</summary>
        [Description("The instrument can shoot picture and show video with the Panorama-camera.")]
        /// <unstable />
        FuncPanoramaCamera = 5021,

        /// <summary>FuncPlummetCamera</summary>
        [Description("The instrument can shoot picture and show video with the Plummet-camera.")]
        FuncPlummetCamera = 5022,

        /// <summary>FuncPanorama</summary>
        [Description("The instrument has the  capability to shoot panoramas.")]
        FuncPanorama = 5023,

        /// <summary>FuncFwUpdateMaster</summary>
        [Description("This device is the master FW updater on its hardware unit.")]
        FuncFwUpdateMaster = 5024,

        /// <summary>FuncFwUpdaterDevice</summary>
        [Description("This device is capable of firmware update.")]
        FuncFwUpdaterDevice = 5025,

        /// <summary>FuncRfe</summary>
        [Description("EDM has a mounted RFE board.")]
        FuncRfe = 5026,

        /// <summary>
        /// Has neither a summary nor a Description, so any code that reads the Description
        /// attribute to label capabilities gets nothing back for this value.
        /// </summary>
        FuncSession = 5027,


        /// <summary>FuncMaintenanceService</summary>
        [Description("A capability to inform clients if instrument needs service.")]
        FuncMaintenanceService = 5028,

        //5029 removed

        /// <summary>FuncOperationalSummary</summary>
        [Description("Summary of the instrument's functional status for all functions")]
        FuncOperationalSummary = 5030,

        /// <summary>FuncSimulated</summary>
        [Description("This device is simulated, running on either a PC or on another device's hardware.")]
        FuncSimulated = 5031,

        /// <summary>FuncAllMountedDevices</summary>
        [Description("Capability representing that all mounted devices are present")]
        FuncAllMountedDevices = 5032,

        //5033 - 5034 Removed

        /// <summary>FuncHorAngle</summary>
        [Description("The instrument can measure horizontal angles.")]
        FuncHorAngle = 5035,

        /// <summary>FuncVertAngle</summary>
        [Description("The instrument can measure vertical angles.")]
        FuncVertAngle = 5036,

        /// <summary>FuncHorServo</summary>
        [Description("The instrument has working horizontal servo motor.")]
        FuncHorServo = 5037,

        /// <summary>FuncVertServo</summary>
        [Description("The instrument has working vertical servo motor.")]
        FuncVertServo = 5038,

        /// <summary>FuncSamantaFpga</summary>
        [Description("The instrument has working Samanta FPGA functionality with valid FW.")]
        FuncSamantaFpga = 5039,

        /// <summary>FuncGreyWedge</summary>
        [Description("The instrument has working grew wedge function.")]
        FuncGreyWedge = 5040,

        /// <summary>FuncSaraFpga</summary>
        [Description("The instrument has working Sara FPGA functionality with valid FW.")]
        FuncSaraFpga = 5041,

        /// <summary>FuncDafneFpga</summary>
        [Description("The instrument has working Dafne FPGA functionality with valid FW.")]
        FuncDafneFpga = 5042,

        /// <summary>FuncRawSampleData</summary>
        [Description("The instrument has function for reading raw samples from Dafne FPGA.")]
        FuncRawSampleData = 5043,

        /// <summary>FuncEdmTestMeasurement</summary>
        [Description("The instrument has possibility to do test measurments, e.g. single shots.")]
        FuncEdmTestMeasurement = 5044,

        /// <summary>FuncGwiApp</summary>
        [Description("Controller on GWI board has a valid FW.")]
        FuncGwiApp = 5045,

        /// <summary>FuncMacAddress</summary>
        [Description("Valid if the MAC address is valid")]
        FuncMacAddress = 5046,

        /// <summary>Can do measurements and tracking using a DR target.</summary>
        [Description("The instrument can perform measurements and tracking using a DR target.")]
        FuncImTargetDr = 5047,

        /// <summary>Can do measurements and tracking using a prism target.</summary>
        [Description("The instrument can perform measurements and tracking using a prism target.")]
        FuncImTargetPrism = 5048,

        /// <summary>Can lock on and follow a prism target.</summary>
        [Description("The instrument can lock on and follow a prism target.")]
        FuncImLockPrism = 5049,

        /// <summary>Can compensate for tilt and stream tilt values used for leveling.</summary>
        [Description("The instrument can compensate for tilt and stream tilt values used for leveling.")]
        FuncImTilt = 5050,

        /// <summary>Can perform turn to, change face and joystick</summary>
        [Description("The instrument can perform turn to, change face and joystick.")]
        FuncImServo = 5051,

        /// <summary>
        /// This and the next two entries repeat the Description text of the FuncPressure,
        /// FuncTemperature and Main entries. A reverse lookup from Description text to value
        /// therefore matches more than one member.
        /// </summary>
        [Description("The instrument can measure pressure.")]
        FuncImPressure = 5052,

        /// <summary>
        /// Shares its Description with FuncTemperature and MainTemperature, so the text alone
        /// cannot tell which capability it names.
        /// </summary>
        [Description("The instrument can measure temperature.")]
        FuncImTemperature = 5053,

        /// <summary>
        /// The unstable marker sits between the attribute and the member. It is an ordinary doc
        /// comment, so it does not change the numeric value or the Description.
        /// </summary>
        [Description("The instrument can perform rectangular and polygonal scan in angular resolution. The instrument can estimate scan time and number of points. It is possible to suspend and resume scan.")]
        /// <unstable />
        FuncImAngularGridScan = 5054,

        /// <summary>Can compensate for and stream Stare.</summary>
        [Description("The instrument has Surepoint compensation.")]
        FuncImSurepoint = 5055,

        /// <summary>Set sync time</summary>
        [Description("Devices within the instrument can be time synchronized.")]
        FuncSetSyncTime = 5056,

        /// <summary>Can track prism targets</summary>
        [Description("The instrument can track prism targets.")]
        FuncTracker = 5057,

        /// <summary>Can do scanning with the deflection device.</summary>
        [Description("The instrument can do scanning with rotating prism.")]
        FuncDeflection = 5058,

        /// <summary>EDM reference pulse</summary>
        [Description("EDM has a valid reference pulse.")]
        FuncEdmReferencePulse = 5059,

        /// <summary>EDM laser</summary>
        [Description("EDM has laser functionality.")]
        FuncEdmLaser = 5060,

        /// <summary>RTC (Real time clock)</summary>
        [Description("The device has a real time clock to keep track of time")]
        FuncRtc = 5061,

        /// <summary>Wifi</summary>
        [Description("The device has WiFi connection possiblity")]
        FuncWiFi = 5062,

        /// <summary> Long range radio (LRR) available</summary>
        [Description("The device has long range radio (LRR)  connection possiblity")]
        FuncLongRangeRadio = 5063,

        /// <summary>OneWireCache</summary>
        [Description("The one wire cache exists and was successfully read.")]
        FuncOneWireCache = 5064,

        /// <summary>Functional IMC NAND BCB</summary>
        [Description("Validates the NAND Flash in the Board Configuration Block of the IMC card.")]
        FuncImcNandBcb = 5065,

        /// <summary>Functional CCB NAND BCB</summary>
        [Description("Validates the NAND Flash in the Board Configuration Block of the CCB card.")]
        FuncCcbNandBcb = 5066,

        /// <summary>
        /// This and the next three board entries report a fault seen through the board's function.
        /// Their Description says the hardware fault on the board itself is not verified, which the
        /// Hw entries of the same boards would cover.
        /// </summary>
        [Description("Problem with functionallity via SRX board. HW error on SRX board is NOT verified.")]
        FuncSrxBoard = 5067,

        /// <summary>
        /// Reports a problem seen through the RFE board. Its Description says a hardware error on
        /// that board is not verified.
        /// </summary>
        [Description("Problem with functionallity via RFE board. HW error on RFE board is NOT verified.")]
        FuncRfeBoard = 5068,

        /// <summary>
        /// Reports a problem seen through the FAT board. Its Description says a hardware error on
        /// that board is not verified.
        /// </summary>
        [Description("Problem with functionallity via FAT board. HW error on FAT board is NOT verified.")]
        FuncFatBoard = 5069,

        /// <summary>
        /// Reports a problem seen through the GWI board. Its Description says a hardware error on
        /// that board is not verified.
        /// </summary>
        [Description("Problem with functionallity via GWI board. HW error on GWI board is NOT verified.")]
        FuncGwiBoard = 5070,

        /// <summary>FuncTil</summary>
        [Description("Target illumination functionality")]
        FuncTil = 5071,

        /// <summary>Can do auto calibration on Tele camera.</summary>
        [Description("The instrument can do auto calibration on Tele camera.")]
        FuncImTeleCameraAutoCalibration = 5072,

        /// <summary>Can do auto calibration on Primary (Measure) camera.</summary>
        [Description("The instrument can do auto calibration on Primary (Measure) camera.")]
        FuncImMeasureCameraAutoCalibration = 5073,

        /// <summary>Can do auto calibration on Overview camera.</summary>
        [Description("The instrument can do auto calibration on Overview camera.")]
        FuncImOverviewCameraAutoCalibration = 5074,

        /// <summary>Can do auto calibration on Plummet camera.</summary>
        [Description("The instrument can do auto calibration on Plummet camera.")]
        FuncImPlummetCameraAutoCalibration = 5075,

        /// <summary>
        /// Same topic as FunctionErrorCode.EdmSrxPll. One is a capability value and the other an
        /// error code, so the two numbers are not interchangeable.
        /// </summary>
        [Description("Pll on SRX board has problem to lock.")]
        FuncEdmSrxPll = 5076,

        /// <summary>
        /// Jumps from 5076 to 5996. The values 5996 to 5999 are set apart at the top of the
        /// function block, below the abstract summaries that start at 6000.
        /// </summary>
        [Description("Instrument has a wifi infrastructure access point")]
        FuncWifiInfraAp = 5996,

        /// <summary>One Wire bus</summary>
        [Description("The one wire bus is functioning correctly at a HW level.")]
        FuncOneWireBus = 5997,

        /// <summary>Indicates if current internal temperatures are in working range .</summary>
        [Description("Summary of InterHeatInWorkingRange")]
        FuncHeatInWorkingRange = 5998,

        /// <summary>Indicates if internal temperature is in normal exspected working range.</summary>
        [Description("Summary of InterHeatNormal")]
        FuncHeatNormal = 5999,

        /// <summary>Supervisor abstract summary</summary>
        [Description("Summary of all supervisor Abstract capabilities.")]
        FuncAbstractSummerySupervisor = 6000,

        /// <summary>Variable Area</summary>
        [Description("Supervisor capability to notify that variable area is working as intended.")]
        FuncAbstractVariableAreaSupervisor = 6001,

        /// <summary>
        /// The abstract summaries for IM, CCB and plummet start at 6050, apart from the supervisor
        /// ones at 6000 and 6001.
        /// </summary>
        [Description("Summary of the abstract capabilities in IM.")]
        FuncAbstractSummaryIm = 6050,

        /// <summary>
        /// Pairs with FuncAbstractSummaryIm and covers the variable area integrity of IM.
        /// </summary>
        [Description("IM capability to notify that variable area is working as intended.")]
        FuncAbstractVariableAreaIm = 6051,

        /// <summary>
        /// Summary of the CCB firmware state. The variable area entry that follows pairs with it.
        /// </summary>
        [Description("Summary of CCB software functionality. Indicates if FW is operational.")]
        FuncAbstractSummaryCcb = 6052,

        /// <summary>
        /// Pairs with FuncAbstractSummaryCcb and covers the CCB variable area integrity.
        /// </summary>
        [Description("Capability for CCB variable area integrity.")]
        FuncAbstractVariableAreaCcb = 6053,

        /// <summary>
        /// Summary of the plummet firmware state. The variable area entry that follows pairs with
        /// it.
        /// </summary>
        [Description("Summary of plummet software functionality. Indicates if FW is operational.")]
        FuncAbstractSummaryPlummet = 6054,

        /// <summary>
        /// Pairs with FuncAbstractSummaryPlummet and covers the plummet variable area integrity.
        /// </summary>
        [Description("Indicates the integrity of the plummet variable area.")]
        FuncAbstractVariableAreaPlummet = 6055,

        // Robot commands capabilities.
        /// <summary>MainTargetDr</summary>
        [Description("The instrument can perform measurements and tracking using a DR target.")]
        MainTargetDr = 7001,

        /// <summary>MainTargetPrism</summary>
        [Description("The instrument can perform measurements and tracking using a prism target.")]
        MainTargetPrism = 7002,

        /// <summary>MainLockPrism</summary>
        [Description("The instrument can lock on and follow a prism target.")]
        MainLockPrism = 7003,

        /// <summary>MainTilt</summary>
        [Description("The instrument can compensate for tilt and stream tilt values used for leveling.")]
        MainTilt = 7004,

        /// <summary>MainServo</summary>
        [Description("The instrument can perform turn to, change face and joystick.")]
        MainServo = 7005,

        /// <summary>MainPressure</summary>
        [Description("The instrument can measure pressure.")]
        MainPressure = 7006,

        /// <summary>MainTemperature</summary>
        [Description("The instrument can measure temperature.")]
        MainTemperature = 7007,

        /// <summary>MainScan</summary>
        [Description("The instrument can perform rectangular and polygonal scan in angular resolution. The instrument can estimate scan time and number of points. It is possible to suspend and resume scan.")]
        MainAngularGridScan = 7008,

        /// <summary>MainSurepoint</summary>
        [Description("The instrument has Surepoint compensation.")]
        MainSurepoint = 7009,

        /// <summary>MainMeasureCamera</summary>
        [Description("The instrument can shoot picture and show video with the Primary (Measure) camera.")]
        MainMeasureCamera = 7010,

        /// <summary>MainTeleCamera</summary>
        [Description("The instrument can shoot picture, show video and focus with the Tele-camera.")]
        MainTeleCamera = 7011,

        /// <summary>MainOverviewCamera</summary>
        [Description("The instrument can shoot picture and show video with the Overview-camera.")]
        MainOverviewCamera = 7012,

        /// <summary>MainPanoramaCamera</summary>
        [Description("The instrument can shoot picture and show video with the Panorama-camera.")]
        MainPanoramaCamera = 7013,

        /// <summary>MainPanoramaCapture</summary>
        [Description("The instrument has the  capability to shoot panoramas.")]
        MainPanorama = 7014,

        /// <summary>MainPlummetCamera</summary>
        [Description("The instrument can shoot picture and show video with the Plummet-camera.")]
        MainPlummetCamera = 7015,

        /// <summary>Main Operational Summary</summary>
        [Description("Summary of the instrument's functional status for all activated functions.")]
        MainOperationalSummary = 7016,

        /// <summary>MainWiFi indicates instrument has AdHoc WiFi</summary>
        [Description("Instrument has AdHoc WiFi.")]
        MainWiFi = 7017,

        /// <summary>Instrument has long range radio.</summary>
        [Description("Instrument has long range radio. (LRR)")]
        MainLongRangeRadio = 7018,

        /// <summary>Instrument general self verification has passed.</summary>
        [Description("Instrument general self verification has passed. These are checks that are not related to a specific instrument functions.")]
        MainSystemVerified = 7019,

        /// <summary>Obsolete! Use MainTil2 instead. (Reused in 5.3)</summary>
        [Description("Obsolete! Use MainTil2 instead. Target illumination main capability")]
        MainTil = 7020,

        // Auto camera calibration
        [Description("The instrument can do auto calibration on Tele camera.")]
        MainTeleCameraAutoCalibration = 7021,

        /// <summary>
        /// This and the next two calibration entries have no summary, only a Description.
        /// </summary>
        [Description("The instrument can do auto calibration on Measure camera.")]
        MainMeasureCameraAutoCalibration = 7022,

        /// <summary>
        /// Has only a Description. The matching function capability is
        /// FuncImOverviewCameraAutoCalibration at 5074.
        /// </summary>
        [Description("The instrument can do auto calibration on Overview camera.")]
        MainOverviewCameraAutoCalibration = 7023,

        /// <summary>
        /// Has only a Description. The matching function capability is
        /// FuncImPlummetCameraAutoCalibration at 5075.
        /// </summary>
        [Description("The instrument can do auto calibration on Plummet camera.")]
        MainPlummetCameraAutoCalibration = 7024,

        /// <summary>Instrument has Target illumination.</summary>
        [Description("Target illumination main capability")]
        MainTil2 = 7025,

        /// <summary>
        /// The trailing note caps this group at 7105, so new main capabilities counted down from
        /// 7099 must stay inside 7096 to 7105.
        /// </summary>
        [Description("Instrument supports switching wifi channel with SetChannelRange.")]
        MainWifiApSetChannel = 7096,          // Max 7105

        /// <summary>MainWiFiAp (WPA2) indicates instrument has infrastructure access point (WPA2)</summary>
        [Description("Instrument has an infrastructure accesspoint with WPA2.")]
        MainWifiApWpa2 = 7097,

        /// <summary>Instrument next service date</summary>
        [Description("Instrument has next service date capability.")]
        MainMaintenanceServiceDate = 7098,

        /// <summary>MainWiFiAp indicates instrument has infrastructure access point</summary>
        [Description("Instrument has an infrastructure accesspoint with WEP.")]
        MainWifiAp = 7099,

        // options
        /// <summary>OptServiceDefault option set when unlocking in service or admin to enable "basic" capabilitites</summary>
        [Description("This option is set when unlocking to service or admin to enable default capabilitites before real options are set.")]
        OptServiceDefault = 10000,

        /// <summary>WiFi option included</summary>
        OptWiFi = 10001,

        /// <summary>Long range radio (LRR) included</summary>
        OptLongRangeRadio = 10002,

        /// <summary>Bluetooth option included</summary>
        OptBluetooth = 10003,
        /// <summary>
        /// Reserved slots keep option numbers fixed. Give a new option one of these numbers rather
        /// than shifting the named options that follow.
        /// </summary>
        OptCoreReserv4 = 10004,
        /// <summary>
        /// Reserved option slot. Renaming it keeps the number 10005.
        /// </summary>
        OptCoreReserv5 = 10005,
        /// <summary>
        /// Reserved option slot. Renaming it keeps the number 10006.
        /// </summary>
        OptCoreReserv6 = 10006,
        /// <summary>
        /// Reserved option slot. Renaming it keeps the number 10007.
        /// </summary>
        OptCoreReserv7 = 10007,
        /// <summary>
        /// Reserved option slot. Renaming it keeps the number 10008.
        /// </summary>
        OptCoreReserv8 = 10008,
        /// <summary>
        /// Reserved option slot. Renaming it keeps the number 10009.
        /// </summary>
        OptCoreReserv9 = 10009,
        /// <summary>
        /// Last of the Core reserved slots. The OptReserv slots from 10011 to 10016 follow it.
        /// </summary>
        OptCoreReserv10 = 10010,
        /// <summary>
        /// Reserved option slot, 10011.
        /// </summary>
        OptReserv11 = 10011,
        /// <summary>
        /// Reserved option slot, 10012.
        /// </summary>
        OptReserv12 = 10012,
        /// <summary>
        /// Reserved option slot, 10013.
        /// </summary>
        OptReserv13 = 10013,
        /// <summary>
        /// Reserved option slot, 10014.
        /// </summary>
        OptReserv14 = 10014,
        /// <summary>
        /// Reserved option slot, 10015.
        /// </summary>
        OptReserv15 = 10015,
        /// <summary>
        /// Last reserved slot before OptTargetDr at 10017.
        /// </summary>
        OptReserv16 = 10016,

        /// <summary>Target DR option included</summary>
        OptTargetDr = 10017,

        /// <summary>Target prism option included</summary>
        OptTargetPrism = 10018,

        /// <summary>Tilt option included</summary>
        OptTilt = 10019,

        /// <summary>Servo option included</summary>
        OptServo = 10020,

        /// <summary>Option to lock on prism target</summary>
        [Description("Option to lock on prism target")]
        OptLockPrism = 10021,

        /// <summary>Search option included</summary>
        OptSearch = 10022,

        /// <summary>Angular grid scan  option included</summary>
        OptAngularGridScan = 10023,

        /// <summary>Pressure option included</summary>
        OptPressure = 10024,

        /// <summary>Temperature option included</summary>
        OptTemperature = 10025,

        /// <summary>Surepoint option included</summary>
        OptSurepoint = 10026,

        /// <summary>
        /// Angle option with no summary or Description. The name is used as it stands.
        /// </summary>
        OptAngle1SecBoth = 10027,
        /// <summary>
        /// Angle option with no summary or Description. The name is used as it stands.
        /// </summary>
        OptAngle2SecBoth = 10028,
        /// <summary>
        /// Reserved option slot, 10029.
        /// </summary>
        OptReserv29 = 10029,
        /// <summary>
        /// Reserved option slot, 10030.
        /// </summary>
        OptReserv30 = 10030,
        /// <summary>
        /// Reserved option slot, 10031.
        /// </summary>
        OptReserv31 = 10031,
        /// <summary>
        /// Reserved option slot, 10032. The camera options start at 10033.
        /// </summary>
        OptReserv32 = 10032,

        /// <summary>Tele camera option included</summary>
        OptTeleCamera = 10033,

        /// <summary>Measure camera option included</summary>
        OptMeasureCamera = 10034,

        /// <summary>Overview camera option included</summary>
        OptOverviewCamera = 10035,

        /// <summary>Panorama camera option included</summary>
        OptPanoramaCamera = 10036,

        /// <summary>Plummet camera option included</summary>
        OptPlummetCamera = 10037,

        /// <summary>Panorama  option included</summary>
        OptPanoramaCapture = 10038,

        /// <summary>Target illumination option included</summary>
        [Description("Target illumination option, this is obsolete since TIL should always be available")]
        OptTil = 10039,
        /// <summary>
        /// Reserved option slots 10040 to 10048 follow OptTil. Internal capabilities start at
        /// 50000.
        /// </summary>
        OptReserv40 = 10040,
        /// <summary>
        /// Reserved option slot, 10041.
        /// </summary>
        OptReserv41 = 10041,
        /// <summary>
        /// Reserved option slot, 10042.
        /// </summary>
        OptReserv42 = 10042,
        /// <summary>
        /// Reserved option slot, 10043.
        /// </summary>
        OptReserv43 = 10043,
        /// <summary>
        /// Reserved option slot, 10044.
        /// </summary>
        OptReserv44 = 10044,
        /// <summary>
        /// Reserved option slot, 10045.
        /// </summary>
        OptReserv45 = 10045,
        /// <summary>
        /// Reserved option slot, 10046.
        /// </summary>
        OptReserv46 = 10046,
        /// <summary>
        /// Reserved option slot, 10047.
        /// </summary>
        OptReserv47 = 10047,
        /// <summary>
        /// Last reserved option slot, 10048.
        /// </summary>
        OptReserv48 = 10048,


        // Internal capabilities.
        /// <summary>
        /// The device reporting this status indicates that the property "Enabled" has been set to false.
        /// </summary>
        [Description("The device that reports this internal capability informs the supervisor that it supports the standby state is supported.")]
        InterStandbyStateSupported = 50000,

        /// <summary>
        /// The device reporting this status indicates that the property "Updating" has been set to true.
        /// </summary>
        [Description("The device that reports this internal capability informs the supervisor that it supports the update state. ")]
        InterUpdateStateSupported = 50001,

        /// <summary>PrepareStateChange</summary>
        [Description("This device supports the command PrepareStateChange")]
        InterPrepareStateChangeSupported = 50002,

        /// <summary>
        /// Service Log-Enable
        /// True indicates that the service log is enabled
        /// FALSE otherwise
        /// </summary>
        [Description("Indicates the status of the service log")]
        InterServiceLog = 50003,

        /// <summary>
        /// True if this device contains a cached version of OneWire data
        /// False if the device is up to date. OneWire capability present if this value is true.
        /// </summary>
        [Description("Indicates that the device keeps a cache of OneWire data")]
        InterContainsOneWireCache = 50004,

        /// <summary>
        /// Use this capability to inform the server that a user can register on the device itself
        /// (the device supports user registration). This capability needs to be set to true otherwise
        /// the server will not support direct user registration (even if the device does).
        /// </summary>
        /// <remarks> If device with version above 3.0 will be used in instruments with version 3.0, the user registrration should be done over supervisor.</remarks>
        [Description("Device direct user registration")]
        InterAllowUserRegistration = 50005,

        /// <summary>
        /// If invalidated: Temperature is critical (turn off)
        /// If not invalidated: Temperature is within "good" or "normal" ranges ... but may be warning.
        /// </summary>
        [Description("If invalidated temperature is critical (turn off), else temperature is within \"good\" and \"normal\" range ... but may be warning.")]
        InterHeatInWorkingRange = 50006,

        /// <summary>
        /// Temperature is within  "good" and "normal" working range.
        /// </summary>
        [Description("Temperature is ok, this is invalidated if temperature is out of \"good\" and \"normal\" working range.")]
        InterHeatNormal = 50007
    }

    /// <summary>
    /// Errorcodes that explains why a FunctionCapability is invalidated.
    /// </summary>
    public enum FunctionErrorCode : uint
    {
        /// <summary>No Error</summary>
        None = 0,

        /// <summary>Error if the absolute angle position is lost.</summary>
        [Description("The absolut angle position is lost.")]
        LostAngle,

        /// <summary>Communication problems with the dependent part</summary>
        [Description("No connection with another firmware-module")]
        NoConnection,

        // Device error codes
        /// <summary>Error when doing time sync with another device</summary>
        [Description("Error when doing time-sync")]
        TimeSync,

        /// <summary>Error when doing fpga time</summary>
        [Description("Fpga-error.")]
        Fpga,

        /// <summary>Capability is disabled due to calibration isn't done</summary>
        [Description("Calibration needs to run the function.")]
        NotCalibrated,

        /// <summary>Error when timeout occurs waiting for control events from deflection</summary>
        [Description("Timeout waiting for static control events from deflection")]
        StaticControlTimeout,

        /// <summary>Servo in friction mode (servo slipps)</summary>
        [Description("Servo in friction mode.")]
        FrictionMode,

        /// <summary>The servo is standing on an end stop</summary>
        [Description("Servo on vertical end stop.")]
        EndStop,

        /// <summary>Tilt isn't in state Ok</summary>
        [Description("Tilt isn't in state Ok")]
        TiltNotOk,

        /// <summary>The tracking didn't succeed</summary>
        [Description("Timeout waiting for tracking events")]
        TrackingTimeout,

        /// <summary>Error when timeout occurs waiting for the positioning complete</summary>
        [Description("Timeout wailting fot positioning complete")]
        PositioningTimeout,

        /// <summary>Variable area corrupt. There is something wrong with the instrument. The variable area is garbled and unusable.</summary>
        [Description("Variable area is corrupt and unsuable.")]
        CorruptVariableArea,

        /// <summary>SPI transfer errors to GWI FW @ EDM: SpiTransferCrc = 0, 				// Check sum error in SPI communication with GWI Controller@EDM </summary>
        [Description("Check sum error in SPI communication with GWI Controller.")]
        GwSpiTransferCrc,

        /// <summary>SPI transfer errors to GWI FW @ EDM: SpiTransferPack = 0, 				// EDM flag mismatch in package count via SPI to GWI controller </summary>
        [Description("EDM flag mismatch in package count via SPI to GWI controller.")]
        GwSpiTransferPack,

        /// <summary>SPI transfer errors to GWI FW @ EDM: SpiTransferError = 0, 				// GWI Controller flag transfer problem via SPI to EDM @ SPI transfer to EDM </summary>
        [Description("GWI Controller flag transfer problem via SPI to EDM.")]
        GwSpiTransferError,

        /// <summary>SPI transfer errors to GWI FW @ EDM: PositionSlipped = 0, 				// GWI Contoller flag GW sliped at least one step</summary>
        [Description("GWI Contoller flag GW sliped at least one step.")]
        GwPositionSlipped,

        /// <summary>SPI transfer errors to GWI FW @ EDM: GwAppMissing = 0, 					// GWI Controller is missing valid application </summary>
        [Description("GWI Controller is missing valid application.")]
        GwAppMissing,

        /// <summary>EDM sender errors: MissingRefPulse = 0, 						// EDM is missing valid reference pulse.</summary>
        [Description("EDM is missing valid reference pulse.")]
        EdmMissingRefPulse,

        /// <summary>EDM sender errors: MissedPrf = 0, 								// EDM lost PRF singal from Dafne@SRX to sender.</summary>
        [Description("EDM lost PRF singal from Dafne@SRX to sender.")]
        EdmMissedPrf,

        /// <summary>EDM sender errors: LaserSafetyAlarm = 0,						// Laser Safety alarm from EDM.</summary>
        [Description("Laser Safety alarm from EDM.")]
        EdmLaserSafetyAlarm,

        /// <summary>EDM sender errors: 	DafneError = 0, 						// Dafne FPGA@SRX is flaging to EDM FW via interrupt</summary>
        [Description("Dafne FPGA@SRX is flagging error via interrupt to EDM FW.")]
        DafneError,

        /// <summary>EDM sender errors: Apd = 0, 									// RFE  board is flaging broken APD.</summary>
        [Description("RFE  board is flagging broken APD.")]
        EdmApd,

        /// <summary>EDM sender errors: HeatWarning = 0, 							// A temperature sensor is flaging to high not criticed. </summary>
        [Description("A sensor is warning for temperature high, not critical.")]
        HeatWarning,

        /// <summary>EDM sender errors: HeatOverLimit = 0,							// A temperature sensor is flaging over heat and criticed. </summary>
        [Description("A temperature sensor is flagging over heat and critical.")]
        HeatOverLimit,

        /// <summary>EDM sender errors: EdmSenderCoeffs = 0,							// EDM is missing valid coefficients pump plasers and can not switch them on. </summary>
        [Description("EDM is missing valid coefficients for pump plasers and can not switch them on.")]
        EdmSenderCoeffs,

        /// <summary>EDM sender errors: EdmSenderSlTmo = 0,							// Edm sender has a time out withing for seed laser to reach temperature </summary>
        [Description("Edm sender has a time out withing for seed laser to reach temperature.")]
        EdmSenderSlTmo,

        /// <summary>EDM sender errors: EdmFatBoard = 0, 							// Edm FW has problem interpret signals on FAT board </summary>
        [Description("Edm FW has problem interpret signals on FAT board.")]
        EdmFatBoard,

        /// <summary>EDM sender errors: SensorRead = 0, 							// Edm FW had a problem reading a sensor. </summary>
        [Description("A sensor value was not  realistics or not possible to read.")]
        SensorRead,

        /// <summary>EDM sender errors: EdmRfeBoard = 0, 							// Edm FW has problem interpret signals on RFEboard </summary>
        [Description("Edm FW has problem interpret signals on RFE board.")]
        EdmRfeBoard,

        /// <summary>EDM sender errors: DafneRead = 0, 							// EDM FW has had a problem interpret data readout from Dafna FPGA on SRX board </summary>
        [Description("EDM FW. Problem reading data from Dafne FPGA on SRX board.")]
        DafneRead,

        /// <summary>EDM sender errors: EdmSrxPll = 0,							// EDM PLL has problem locking on SRX board. </summary>
        [Description("Problem locking PLL on SRX board.")]
        EdmSrxPll,

        /// <summary>Invalid distance</summary>
        [Description("Invalid slope distance")]
        InvalidDistance,

        /// <summary>Obsolete. Bad target during auto collimation calibration.</summary>
        [Description("OBSOLETE! Error when a chosen target for auto collimation calibration is not good.")]
        AutoCollimationCalibrationABadTarget,

        /// <summary>Auto Collimation camera calibration target is unstable and too many outliers.</summary>
        [Description("Target is unstable and too many outliers.")]
        AutoCollimationCalibration_TargetIsUnstableAndTooManyOutliers,

        /// <summary>Auto Collimation camera calibration, the chosen frame is larger than target frame.</summary>
        [Description("The chosen frame is larger than target frame.")]
        AutoCollimationCalibration_ChosenTemplateFrameIsBeyondTargetFrame,

        /// <summary>Auto Collimation camera calibration, the template matching extended frame goes beyond target frame.</summary>
        [Description("The template matching extended frame is larger than the target frame.")]
        AutoCollimationCalibration_ExtendedMatchingFrameGoBeyondTargetFrame,

        /// <summary>Auto Collimation camera calibration, the template matching result value fails to reach the threshold.</summary>
        [Description("The template matching result value fails to reach the threshold. This means a bad matching.")]
        AutoCollimationCalibration_MatchingResultFailedOnThreshold,

        /// <summary>Auto Collimation camera calibration, best matching ended up in the edge of the extended frame.</summary>
        [Description("Best matching ended up in the edge of the extended frame. This normally means a bad matching.")]
        AutoCollimationCalibration_NoGoodMatchingOnExtendedMatchingFrame,
    }

    /// <summary>
    /// Erroecodes that explains what is the cause of a HwCapability error.
    /// </summary>
    public enum HwErrorCode : byte
    {
        /// <summary>No Error</summary>
        None = 0,

        /// <summary>Generally failed HwPart</summary>
        [Description("A general failure of a HwPart")]
        Failed,

        /// <summary>Flash error, as an example checksum is wrong</summary>
        [Description("An error in flash, as an example the checksum is corrupt")]
        Flash,

        /// <summary>Ram error, as an example part of ram doesn't work</summary>
        [Description("As an example a RAM test failed")]
        Ram,

        /// <summary>I2C error, as an example: no ack</summary>
        [Description("Failed reading I2C")]
        I2c,

        /// <summary>Smsb specific problem</summary>
        Smsb,

        /// <summary>Light intensity low from Smsb</summary>
        SmsbLightIntensityLow = 31,

        /// <summary>Frame capture error from cam driver</summary>
        [Description("Framecapture in cam driver failed")]
        NoFrame = 32,

        /// <summary>Problem with file-system</summary>
        [Description("Problem with file-system.")]
        File,

        /// <summary>Missing one-wire board</summary>
        [Description("Missing one-wire board.")]
        OneWire
    }

    /// <summary>
    /// Trace channels in Sally.
    /// </summary>
    public enum TraceChannel : uint
    {
    /// <summary>
    /// Trace channel for through put tests in supervisor capability output.
    /// </summary>
    TraceThroughPutTestSupervisor = 1,

    /// <summary>
    /// Trace channel for tests.
    /// </summary>
    TestTrace = 2,

    /// <summary>
        /// Trace channel that controls the common trace messages generated by the TrafficLog functionality.
        /// </summary>
        TrafficLogTrace = 3,

        /// <summary>
        /// This channel controls the trace information generated by the supervisor.
        /// </summary>
        [Description("This channel controls the trace information generated by the supervisor.")]
        SupervisorTrace = 4,

        /// <summary>
        /// The trace channel of the Motorola MX35 BSP version of the common code.
        /// </summary>
        Mx35Trace = 5,

        /// <summary>
        /// This trace channel is for the angle device.
        /// </summary>
        AngleTrace = 6,

        /// <summary>
        /// This trace channel is for the servo device.
        /// </summary>
        ServoTrace = 7,

        /// <summary>
        /// This trace channel is for the EDM device.
        /// </summary>
        EdmTrace = 8,

        /// <summary>
        /// This trace channel is for the PCS device.
        /// </summary>
        PcsTrace = 9,

        /// <summary>
        /// The trace channel of the STM32 common code.
        /// </summary>
        [Description("The trace channel of the STM32 common code.")]
        Stm32Trace = 11,

        /// <summary>
        /// The trace channel for the deflection device.
        /// </summary>
        [Description("The trace channel for the deflection device.")]
        DeflectionTrace = 12,

        /// <summary>
        /// ImTrace, CcbTrace, DiagTrace, PlumTrace and TrackerTrace have no Description. Values 10,
        /// 14 and 15 are unassigned.
        /// </summary>
        ImTrace = 13,

        /// <summary>
        /// Value 16 follows ImTrace at 13, so 14 and 15 have no member.
        /// </summary>
        CcbTrace = 16,

        /// <summary>
        /// Trace channel with no summary or Description.
        /// </summary>
        DiagTrace = 17,

        /// <summary>
        /// Tilt device specific trace channel
        /// </summary>
        [Description("Tilt device specific trace channel")]
        TiltTrace = 18,

        /// <summary>
        /// The trace channel of the BlackFinBF52x common code.
        /// </summary>
        [Description("The trace channel of the BlackFinBF52x common code.")]
        Bf52Trace = 19,

        /// <summary>
        /// Trace channel with no summary or Description.
        /// </summary>
        PlumTrace = 20,

        /// <summary>
        /// Trace channel with no summary or Description.
        /// </summary>
        TrackerTrace = 21,

        /// <summary>
        /// Trace channel for performance tests
        /// </summary>
        [Description("Trace channel for performance tests")]
        LoadTrace = 22,

        /// <summary>
        /// Trace channel for GWI controler (STM32)
        /// </summary>
        [Description("Trace channel for GWI controler (STM32)")]
        EdmGwTrace = 23,

        /// <summary>
        /// This channel is used in DeviceCommonTraceTest
        /// </summary>
        [Description("This channel is used in CommonDeviceTraceTest")]
        TestTraceChannel1 = 1001,

        /// <summary>
        /// This channel is used in DeviceCommonTraceTest
        /// </summary>
        [Description("This channel is used in CommonDeviceTraceTest")]
        TestTraceChannel2 = 1002,

        /// <summary>
        /// All trace messages belonging in the common XNP stack uses this channel.
        /// The implementation of trace channels can differ between  platforms and thus trace channels might be used differently and should not be expected to be the same on all platforms.
        /// 
        /// Trace masks used for this channel:
        /// 01 : Low level error, e.g. socker error and link error
        /// 02 : Logical error, e.g. corrupt header (XNP/Fi) data
        /// 04 : Raw traffic dump, e.g. string representation of traffic headers
        /// 08 : Router messages (only used by Supervisor)
        /// 16 : Debug, verbose debug output
        /// </summary>
        [Description(@"
All trace messages belonging in the common XNP stack uses this channel.
                The implementation of trace channels can differ between  platforms and thus trace channels might be used differently and should not be expected to be the same on all platforms.

                Trace masks used for this channel:
                01 : Low level error, e.g. socker error and link error
                02 : Logical error, e.g. corrupt header (XNP/Fi) data
                04 : Raw traffic dump, e.g. string representation of traffic headers
                08 : Router messages (only used by Supervisor)
                16 : Debug, verbose debug output
              ")]
        XnpStack
    }
}
