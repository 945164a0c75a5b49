/*
 * Response to Pcs function 0x16, which has no payload. ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing and marks Parsed as Ok whatever count is. Its id, name,
 * interface and zero timeout mirror SensorOffsetCalibration_Request. The Description lists result
 * events, but this class carries no data of its own.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsService;

namespace Brimeto.Sally.PcsService
{
  [Response()]
  [Description(@"Move were to read the sensor to remove the offset between the sensors. We want to have them 200 gon from each other.
Update the variables HorSensorOffsetCorr or VertSensorOffsetCorr.
Results in event CheckSensorOffsetResult and SensorOffsetCalibrationResult.")]
  public class SensorOffsetCalibration_Response : DeviceResponse<SensorOffsetCalibration_Response>
  {
    /// <summary>
    /// Same 0x16 as SensorOffsetCalibration_Request.
    /// </summary>
    public const byte Id = 0x16;
    
    public SensorOffsetCalibration_Response()
    {
    }
    #region Properties
    #region Overwritten from baseclass
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get
      {
        return false;
      }
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get
      {
        return ((byte)(Id));
      }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get
      {
        return "SensorOffsetCalibration";
      }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get
      {
        return ((byte)(TypeInterfaces.Pcs));
      }
    }
    
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        // Zero default timeout, matching the request.
        return ((TU16)(0));
      }
    }
    #endregion
    // Overwritten from baseclass
    #endregion
    // Properties
    #region Internal methods
    #region Overwritten from DeviceValueType
    /// <summary>
    /// Serializes this object
    /// </summary>
    /// <param name="writer"></param>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The empty body means zero bytes are written.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    /// <summary>
    /// Deserializes this objects content
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="count"></param>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // The reader is not touched, so its position is unchanged and count is ignored.
        Parsed = Brimeto.Types.ParsedStatus.Ok;
      }
      catch (Exception)
      {
        Parsed = Brimeto.Types.ParsedStatus.Error;
        throw;
      }
    }
    #endregion
    // Overwritten from DeviceValueType
    #endregion
    // Internal methods
  }
}
