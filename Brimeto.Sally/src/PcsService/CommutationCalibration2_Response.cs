using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsService;

namespace Brimeto.Sally.PcsService
{
  /// <summary>
  /// Start a calibration of commutation for given axis. The angle system must be calibrated first.
  /// </summary>
  [Response()]
  [Description("Start a calibration of commutation for given axis. The angle system must be calibrated first.")]
  public class CommutationCalibration2_Response : DeviceResponse<CommutationCalibration2_Response>
  {
    /// <summary>
    /// Must stay equal to CommutationCalibration2_Request.Id so the reply belongs to the same
    /// function.
    /// </summary>
    public const byte Id = 0x18;
    
    public CommutationCalibration2_Response()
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
        return "CommutationCalibration2";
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
        // Kept equal to the DefaultTimeOut of the request.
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
      // The reply carries no fields, so serializing writes nothing.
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
        // No bytes are read, so Parsed is always Ok and count is ignored.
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
