/*
 * Numbers the functions that can be requested from the Pcs service as byte codes 1 to 24, each
 * used once. Several features have separate start and stop codes, such as CommutationCalibration
 * 11 and StopCommutationCalibration 12.
 */
using Brimeto.Sally;
using Brimeto.Sally.Sally;

namespace Brimeto.Sally.PcsService
{  
  public enum FunctionId : byte
  {
    StartSensorOutput = 1,
    StopSensorOutput = 2,
    FineLineCalibration = 3,
    StartLineOutput = 4,
    StopLineOutput = 5,
    UseReferenceAngle = 6,
    SetReferenceAngle = 7,
    DirtTestCoarse = 8,
    DirtTestFine = 9,
    CheckSensorOffset = 10,
    CommutationCalibration = 11,
    StopCommutationCalibration = 12,
    AccGainCalibration = 13,
    StopAccGainCalibration = 14,
    StopMotorGainCalibration = 15,
    MotorGainCalibration = 16,  
    InitAngleMeter = 17,
    StartPcs = 18,
    EnableFrictionMode = 19,
    StopPcs = 20,
    StopAngles = 21,
    CheckFineLine = 23,
    SensorOffsetCalibration = 22,
    CommutationCalibration2 = 24,    
  }  
}
