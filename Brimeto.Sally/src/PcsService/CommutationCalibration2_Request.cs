/*
 * Request message for Pcs function 0x18, which carries a servo axis and an upside-down flag.
 * ToBinaryStream writes the axis enum and then the TBool flag. ParseBinaryStream reads them back
 * in that order, storing each from a local once its read succeeds. A completed parse sets Parsed
 * to Ok, and any exception sets Error and is rethrown. The default constructor uses ServoAxis.None
 * and a new TBool.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.Pcs;

namespace Brimeto.Sally.PcsService
{
  /// <summary>
  /// Start a calibration of commutation for given axis. The angle system must be calibrated first.
  /// </summary>
  [Request()]
  [Description("Start a calibration of commutation for given axis. The angle system must be calibrated first.")]
  public class CommutationCalibration2_Request : DeviceRequest<CommutationCalibration2_Request>
  {
    /// <summary>
    /// Shared with CommutationCalibration2_Response, so request and response report the same
    /// Func_Id 0x18.
    /// </summary>
    public const byte Id = 0x18;
    
    public CommutationCalibration2_Request()
    {
      // A request built this way sends ServoAxis.None unless Axis is assigned afterwards.
      axis = ServoAxis.None;
      isUpSideDown = new TBool();
    }
    
    public CommutationCalibration2_Request(ServoAxis axis, TBool isUpSideDown)
    {
      this.axis = axis;
      this.isUpSideDown = isUpSideDown;
    }
    private ServoAxis axis;
    
    /// <summary>
    /// axis to be calibrated
    /// </summary>
    [Description("axis to be calibrated")]
    public ServoAxis Axis
    {
      get
      {
        return axis;
      }
      set
      {
        axis = value;
      }
    }
    private TBool isUpSideDown;
    
    /// <summary>
    /// Use to tell the instrument that it is upsidedown
    /// </summary>
    [Description("Use to tell the instrument that it is upsidedown")]
    public TBool IsUpSideDown
    {
      get
      {
        return isUpSideDown;
      }
      set
      {
        isUpSideDown = value;
      }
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
      try
      {
        // Axis goes first and the flag second; reordering these lines without matching
        // ParseBinaryStream would misalign the wire layout.
        CalrivoSerializeRoot.WriteEnum<ServoAxis>(axis, writer);
        this.isUpSideDown.ToBinaryStream(writer);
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
        ServoAxis localAxis;
        // The axis is read first, mirroring the write order in ToBinaryStream.
        localAxis = ((ServoAxis)(CalrivoSerializeRoot.ReadEnum<ServoAxis>(reader)));
        this.axis = localAxis;
        TBool localIsUpSideDown;
        Globals.UnPack(reader, out localIsUpSideDown);
        this.isUpSideDown = localIsUpSideDown;
        // Ok is reached only after both fields are read and stored.
        Parsed = Brimeto.Types.ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // A failure while unpacking the flag leaves axis already holding the new value and
        // isUpSideDown the old one. Parsed is set to Error and the exception is rethrown.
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
