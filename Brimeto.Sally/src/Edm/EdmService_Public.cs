namespace Brimeto.Sally.Edm {
    using System.ComponentModel;

    /// <summary>
    /// The measure mode sets a working behaviour in EDM.
    /// It informs EDM how to set up some HW and which kind of target the EDM shall except measure to.
    /// </summary>
    [Description("The measure mode sets a working behaviour in EDM.\nIt informs EDM how to set up some HW and which kind of target the EDM shall except measure to.")]
    public enum MeasureMode : uint {
        /// <summary>
        /// In Prism mode the will the EDM only deliver valid distances to a target assessed as prisms.
        /// EDM will deliver distances assessed to DR target, but then flag them as not valid.
        /// The DR measurement in Prism mode are only for instrument internal use to support Cameras.
        /// </summary>
        [Description("In Prism mode the will the EDM only deliver valid distances to a target assessed as prisms.\nEDM will deliver distances assessed to DR target, but then flag them as not valid.\nThe DR measurement in Prism mode are only for instrument internal use to support Cameras.")]
        Prism = 0, ///< Mode PRISMS.
        /// <summary>
        /// In DR mode will EDM deliver distance to any target, even prisms, as long as the target amplitude exceeds weak signal level.
        /// </summary>
        [Description("In DR mode will EDM deliver distance to any target, even prisms, as long as the target amplitude exceeds weak signal level.")]
        DirectReflex = 1, ///< Direct Reflex, means DR, measurement
        /// <summary>
        /// In scanning mode will EDM deliver single shot measurements to any target it can detect.
        /// There is no weak signal limit in scanning mode. The dynamic amplitude range are less then DR mode since the grey wedge are are staying in a fixed position.
        /// E.g. will no measurement to prisms be availible in scanning mode.
        /// </summary>
        [Description("In scanning mode will EDM deliver single shot measurements to any target it can detect.\nThere is no weak signal limit in scanning mode. The dynamic amplitude range are less then DR mode since the grey wedge are are staying in a fixed position.\nE.g. will no measurement to prisms be availible in scanning mode.")]
        Scanning = 2, ///< Scanning mode.
    }
    /// <summary>
    /// Events defined for the EDM module.
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// Event numbers are not in order: 1 is scan data and 10 and 11 are newer, so new events
        /// take a free number.
        /// </summary>
        DistanceOutput = 10, ///< Distance output
        RunJtagFinished = 11, ///< JTAG run finished
        ScanData = 1, ///< Scan data
    }
    /// <summary>
    /// Function ID.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// Codes 1 to 9 and 10 to 13 are mixed; Status takes 13, so the next free code is 14.
        /// </summary>
        StartDataOutput = 10, ///< Start data output
        SetMeasureMode = 11, ///< Set different measurement parameters EdmMeasureMode
        StopDataOutput = 12, ///< Stop data output.
        StartScan = 1, ///< Start the EDM device scanning sequence. Causes event ScanDataEvent.
        StoreSweeps = 2, ///< Store a number of sweeps in the BF52x Variable Area. This is implemented for verification purposes.
        GetMeasureMode = 3, ///< Ask for the EDMs current MeasureMode
        SetDeflectionFireTimeTable = 4, ///< Tell EDM what time table to use when reporting, measuring.
        GetDeflectionFireTimeTable = 5, ///< Get EDMs current MeasureMode, Read out the deflection time table used by EDM.
        SetInterleaveLevelStartOffset = 6, ///< Tell EDM at what delay compaired to a shot from deflection the laser shots shall be fired.
        GetInterleaveLevelStartOffset = 7, ///< Request to check at what delay from deflection sync the laser offset is.
        /// <summary>
        /// SenderWavelength has no description, so tools show only its name.
        /// </summary>
        SenderWavelength             = 8,
        TurnOffLaserQuick = 9, ///< Turn off laser quick when a laser alarm ouside EDM sys has been detected
        Status = 13,
    }
    /// <summary>
    /// Sets time shift offset to laser shots for generation of shots between earlier measred points.
    /// </summary>
    [Description("Sets time shift offset to laser shots for generation of shots between earlier measred points.")]
    public enum InterleaveLevel : uint {
        /// <summary>
        /// Levels run from 1 to 8 with no zero member, so zero is not a valid interleave level.
        /// </summary>
        Level1 = 1, ///< Level 1
        Level2 = 2, ///< Level 2
        Level3 = 3, ///< Level 3
        Level4 = 4, ///< Level 4
        Level5 = 5, ///< Level 5
        Level6 = 6, ///< Level 6
        Level7 = 7, ///< Level 7
        Level8 = 8, ///< Level 8
    }
    /// <summary>
    /// This measure status is used as a member in the type EDM::EdmStatus. The type EDM::EdmStatus
    /// is returned in the response to request EDM:Status.
    /// </summary>
    [Description("This measure status is used as a member in the type EDM::EdmStatus. The type EDM::EdmStatus\nis returned in the response to request EDM:Status.")]
    public enum MeasureStatus : uint {
        /// <summary>
        /// Zero is the idle, calibrated state; NotPowered and FailedCalibration come after
        /// Measuring, so a higher value does not mean a worse state.
        /// </summary>
        [Description("All boards are power to make measure avilible and the reference pulse has been detected and internal startup calibration is done.\nBut no measurements are ongoing.")]
        Idle = 0, ///< All boards are power to make measure avilible and the reference pulse has been detected and internal startup calibration is done.
        /// <summary>
        /// A measurement is ongoing.
        /// </summary>
        [Description("A measurement is ongoing.")]
        Measuring = 1, ///< A measurement is ongoing.
        [Description("All boards are not power to a state to make measurements avilible.")]
        NotPowered = 2, ///< All boards are not power to a state to make measurements avilible.
        [Description("All boards are power to make masurements avilible, but the detection of reference pulse for internal startup calibration wasn't a success.")]
        FailedCalibration = 3, ///< All boards are power to make masurements avilible, but the detection of reference pulse for internal startup calibration wasn't a success.
    }
    /// <summary>
    /// Every scan distance deliverd from EDM is flaged with a status.
    /// As long as a distance been measured and the length is in the range
    /// 0.9m to the value given by variable EdmTest::LongestValidScanDistance will the status be Valid.
    /// </summary>
    [Description("Every scan distance deliverd from EDM is flaged with a status.\nAs long as a distance been measured and the length is in the range\n0.9m to the value given by variable EdmTest::LongestValidScanDistance will the status be Valid.")]
    public enum ScanPointStatus : ushort {
        /// <summary>
        /// A distance has been measured and the length is in the range 0.9 - 1000m.
        /// </summary>
        [Description("A distance has been measured and the length is in the range 0.9 - 1000m.")]
        Valid = 0, ///< A distance has been measured and the length is in the range 0.9 - 1000m.
        /// <summary>
        /// Zero is Valid, so any nonzero status means the point failed one of the checks. Valid
        /// needs a length from 0.9 m up to the configured longest valid scan distance.
        /// </summary>
        [Description("The FPGA on SRX board (Dafne) wasn't able to detect a target pulse.")]
        NoSignal = 1, ///< The FPGA on SRX board (Dafne) wasn't able to detect a target pulse.
        /// <summary>
        /// EDM measured a distance longer then limit given on varaible EdmTest::LongestValidScanDistance.
        /// It's not relastic to find a DR target with single shot at this far distance. The measurment is removed as a "ghost point".
        /// </summary>
        [Description("EDM measured a distance longer then limit given on varaible EdmTest::LongestValidScanDistance.\nIt's not relastic to find a DR target with single shot at this far distance. The measurment is removed as a \"ghost point\".")]
        ToLongScanDistance = 2, ///< EDM measured a distance longer then limit given on varaible EdmTest::LongestValidScanDistance.\nIt's not relastic to find a DR target with single shot at this far distance. The measurment is removed as a "ghost point".
        /// <summary>
        /// EDM measured a distance shorter then 0.9m. The disturbance from front lens may affect the target data so we can't trust
        /// accuracy.
        /// </summary>
        [Description("EDM measured a distance shorter then 0.9m. The disturbance from front lens may affect the target data so we can't trust\naccuracy.")]
        ToShortScanDistance = 3, ///< EDM measured a distance shorter then 0.9m. The disturbance from front lens may affect the target data so we can't trust\naccuracy.
        /// <summary>
        /// The FPGA on SRX board (Dafne) adds a pattern in the data buffer transported to X35 controller.
        /// This to verify the data bus tranfer. If pattern doesn't match this status is returned.
        /// </summary>
        [Description("The FPGA on SRX board (Dafne) adds a pattern in the data buffer transported to X35 controller.\nThis to verify the data bus tranfer. If pattern doesn't match this status is returned.")]
        DafneDataBusPatternError = 4, ///< The FPGA on SRX board (Dafne) adds a pattern in the data buffer transported to X35 controller.\nThis to verify the data bus tranfer. If pattern doesn't match this status is returned.
        /// <summary>
        /// Statuses 5 to 10 and 17 to 18 describe the reference pulse, and statuses 11 to 15
        /// describe the target pulse.
        /// </summary>
        [Description("The FPGA on SRX board (Dafne) wan't able to detect a reference pulse.")]
        DafneFoundNoRef = 5, ///< The FPGA on SRX board (Dafne) wan't able to detect a reference pulse.
        /// <summary>
        /// The FPGA on SRX board (Dafne) found more then 5 samples over trig level on reference pulse. This can't be a realistic pulse.
        /// Saturated receiver perhaps?
        /// </summary>
        [Description("The FPGA on SRX board (Dafne) found more then 5 samples over trig level on reference pulse. This can't be a realistic pulse.\nSaturated receiver perhaps?")]
        RefPulseMoreThan5Samples = 6, ///< The FPGA on SRX board (Dafne) found more then 5 samples over trig level on reference pulse. This can't be a realistic pulse.\nSaturated receiver perhaps?
        /// <summary>
        /// These DC limits cover the level before the reference pulse; TargetLowDc and TargetHighDc
        /// are the matching target checks.
        /// </summary>
        [Description("The DC level before reference is unrealistic low, saturated receiver?")]
        RefDcLow = 7, ///< The DC level before reference is unrealistic low, saturated receiver?
        [Description("The DC level before reference is unrealistic high, saturated receiver?")]
        RefDcHigh = 8, ///< The DC level before reference is unrealistic high, saturated receiver?
        /// <summary>
        /// This check runs in firmware, unlike the FPGA pulse-width checks at 6 and 11.
        /// </summary>
        [Description("The FW does some evaluations for samples on reference to see if the pulse is realistc. This failed. Saturated receiver?")]
        RefNotPlausiblePulse = 9, ///< The FW does some evaluations for samples on reference to see if the pulse is realistc. This failed. Saturated receiver?
        /// <summary>
        /// There is an limit in time for how long after a laser shot the reference pulse shall be detected. This time is exceeded.
        /// It's not the reference pulse that is found, may be the cross talk or a target pulse. Or the receiver can be saturated.
        /// </summary>
        [Description("There is an limit in time for how long after a laser shot the reference pulse shall be detected. This time is exceeded.\nIt's not the reference pulse that is found, may be the cross talk or a target pulse. Or the receiver can be saturated.")]
        RefAtChunkAfterTmo = 10, ///< There is an limit in time for how long after a laser shot the reference pulse shall be detected. This time is exceeded.\nIt's not the reference pulse that is found, may be the cross talk or a target pulse. Or the receiver can be saturated.
        /// <summary>
        /// The FPGA on SRX board (Dafne) found more then 5 samples over trig level on target pulse. This can't be a realistic pulse.
        /// Maybe the sender spot hit two targets with a short distance between, this will give a wider pulse.
        /// </summary>
        [Description("The FPGA on SRX board (Dafne) found more then 5 samples over trig level on target pulse. This can't be a realistic pulse.\nMaybe the sender spot hit two targets with a short distance between, this will give a wider pulse.")]
        TargetPulseMoreThan5Samples = 11, ///< The FPGA on SRX board (Dafne) found more then 5 samples over trig level on target pulse. This can't be a realistic pulse.\nMaybe the sender spot hit two targets with a short distance between, this will give a wider pulse.
        /// <summary>
        /// This is the target-pulse form of RefNotPlausiblePulse.
        /// </summary>
        [Description("The FW does some evaluations for samples on target to see if the pulse is realistc. This failed. Saturated receiver?")]
        TargetNotPlausiblePulse = 12, ///< The FW does some evaluations for samples on target to see if the pulse is realistc. This failed. Saturated receiver?
        /// <summary>
        /// The FPGA on SRX board (Dafne) found the target pulse so close to front lens (crosstalk reflex) that target data
        /// most certain is affected and there is no idea to even try to calculate a distance.
        /// </summary>
        [Description("The FPGA on SRX board (Dafne) found the target pulse so close to front lens (crosstalk reflex) that target data\nmost certain is affected and there is no idea to even try to calculate a distance.")]
        TargetToClose = 13, ///< The FPGA on SRX board (Dafne) found the target pulse so close to front lens (crosstalk reflex) that target data\nmost certain is affected and there is no idea to even try to calculate a distance.
        /// <summary>
        /// The DC level before target pulse is so low that the data isn't reliable. Saturated receiver?
        /// </summary>
        [Description("The DC level before target pulse is so low that the data isn't reliable. Saturated receiver?")]
        TargetLowDc = 14, ///< The DC level before target pulse is so low that the data isn't reliable. Saturated receiver?
        /// <summary>
        /// The DC level before target pulse is so high that the data isn't reliable. Saturated receiver?
        /// </summary>
        [Description("The DC level before target pulse is so high that the data isn't reliable. Saturated receiver?")]
        TargetHighDc = 15, ///< The DC level before target pulse is so high that the data isn't reliable. Saturated receiver?
        /// <summary>
        /// The FPGA on SRX board (Dafne) does always deliver the highest detected sample (ADC value) found after one laser shot.
        /// If this value reached the range for the 10-bit ADC (1023) there is a risk the receiver is saturated.
        /// </summary>
        [Description("The FPGA on SRX board (Dafne) does always deliver the highest detected sample (ADC value) found after one laser shot. \nIf this value reached the range for the 10-bit ADC (1023) there is a risk the receiver is saturated.")]
        ReceiverSaturated = 16, ///< The FPGA on SRX board (Dafne) does always deliver the highest detected sample (ADC value) found after one laser shot. \nIf this value reached the range for the 10-bit ADC (1023) there is a risk the receiver is saturated.
        /// <summary>
        /// These amplitude checks follow the saturation check at 16, which trips at the 10-bit top,
        /// 1023.
        /// </summary>
        [Description("The amplitude for reference pulse is below defined level.")]
        RefAmplitudeLow = 17, ///< The amplitude for reference pulse is below defined level.
        [Description("The amplitude for reference pulse is above defined level.")]
        RefAmplitudeHigh = 18, ///< The amplitude for reference pulse is above defined level.
    }
    /// <summary>
    /// This laser status is used as a member in the type EDM::EdmStatus. The type EDM::EdmStatus
    /// is returned in the response to request EDM:Status.
    /// </summary>
    [Description("This laser status is used as a member in the type EDM::EdmStatus. The type EDM::EdmStatus\nis returned in the response to request EDM:Status.")]
    public enum SenderLaserStatus : int {
        /// <summary>
        /// This is a signed type: Off is -1 and On is 0, so a zero-filled status means emitting and
        /// Off is not the default.
        /// </summary>
        [Description("The EDM laser is not enabled.")]
        Off = -1, ///< The EDM laser is not enabled.
        /// <summary>
        /// Any positive value means the laser is disabled for a named reason.
        /// </summary>
        [Description("The laser is enabled and emitting.")]
        On = 0, ///< The laser is enabled and emitting.
        /// <summary>
        /// OffAfterExternalAlarm (2) follows a TurnOffLaserQuick request, while 1 marks an alarm
        /// raised inside the EDM.
        /// </summary>
        [Description("The Laser is disabled after a internal laser alarm.")]
        OffAfterInternalAlarm = 1, ///< The Laser is disabled after a internal laser alarm.
        [Description("The laser is disabled after an external laser larm. The alarm was trigged via reques EDM:TurnOffLaserQuickt")]
        OffAfterExternalAlarm = 2, ///< The laser is disabled after an external laser larm. The alarm was trigged via reques EDM:TurnOffLaserQuickt
        [Description("The laser is not enabled since it's heating pump lasers.")]
        OffHeating = 3, ///< The laser is not enabled since it's heating pump lasers.
    }
}
