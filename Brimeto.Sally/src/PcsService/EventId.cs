/*
 * Numbers the events the Pcs service reports as single bytes. The numeric value, not the
 * declaration order, identifies an event, and the values used are 1 to 14, 16 and 24.
 */
using Brimeto.Types;


namespace Brimeto.Sally.PcsService
{    
  public enum EventId : byte
  {
    SensorOutput = 1,
    FineLineCalibrationResult = 2,
    CommutationCalibrationStatus = 24,
    LineOutput = 3,
    DirtTestCoarseResult = 4,
    DirtTestFineResult = 5,
    DirtTestFineRawData = 6,
    CheckSensorOffsetResult = 7,
    CheckSensorOffsetRawData = 8,
    CheckSensorOffsetFilterData = 9,
    CommutationCalibrationResult = 10,
    CheckFineLineResult = 11,
    AccGainCalibrationResult = 13,
    MotorGainCalibrationResult = 16,
    SensorOffsetCalibrationResult = 12,
    CommutationCalibrationResult2 = 14,
  }  
}
