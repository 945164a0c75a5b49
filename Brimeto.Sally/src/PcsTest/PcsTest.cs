/*
 * Declares byte codes for Pcs test functions and test events. They reuse the type names FunctionId
 * and EventId from the PcsService namespace with separate numbering, so code that imports both
 * namespaces must qualify the type name.
 */
namespace Brimeto.Sally.PcsTest
{
  public enum FunctionId : byte
  {
    ScanI2c = 10,
    ReadAdc = 11,
    SetPwrCtrlPin = 12,
    ReadPwrCtrlPin = 13,
    PowerUp = 14,
    ReadWeim = 19,
    ArcTan = 24,
    GetTemperature = 28,
    GetFpgaVersion = 30,
    TestWeim = 31,
    ClearFpgaTest = 32,
    TestWeimCycled = 33,
    StartTestWeimContinously = 34,
    StopTestWeimContinously = 35,
    PwmOutput = 36,
    PwmSet = 37,
    SendFpgaSinCosTable = 38,
    AccelerometerSettings = 39,
    ReadAccelerometerData = 40,
    GetPowerInfo = 41,
    GetPowerModuleStatus = 42,
    ReadMotorInfo = 1,
    WriteMotorAdcSettings = 2,
    ReadMotorOffset = 3,
    ReadPmicAdc = 4,
    ReadPwrCtrlPinLoopBack = 5,
    ReadSamantaVersion = 6,
    VerifyFpgaInt = 7,
  }

  public enum EventId : byte
  {
    PowerUpFinished = 1,
    TestWeimContinouslyResult = 3,
    VerifyFpgaInt = 2,
  }
}
