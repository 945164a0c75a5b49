/*
 * Request message for Pcs function 0x16, which carries an angle axis and two TBool flags,
 * resetCorrection and updateCorrection. ToBinaryStream writes the axis enum, then resetCorrection,
 * then updateCorrection. ParseBinaryStream reads the same three in the same order, storing each
 * from a local after its read. A completed parse sets Parsed to Ok, and any exception sets Error
 * and is rethrown. The default constructor uses default(AngleAxis) and new TBool flags.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.AngleTest;

namespace Brimeto.Sally.PcsService
{
  [Request()]
  [Description(@"Move were to read the sensor to remove the offset between the sensors. We want to have them 200 gon from each other.
Update the variables HorSensorOffsetCorr or VertSensorOffsetCorr.
Results in event CheckSensorOffsetResult and SensorOffsetCalibrationResult.")]
  public class SensorOffsetCalibration_Request : DeviceRequest<SensorOffsetCalibration_Request>
  {
    /// <summary>
    /// SensorOffsetCalibration_Response declares the same 0x16.
    /// </summary>
    public const byte Id = 0x16;
    
    public SensorOffsetCalibration_Request()
    {
      // default(AngleAxis) is the enum value zero. Unlike the CheckFineLine and
      // CommutationCalibration2 requests, no named member is chosen.
      axis = default(AngleAxis);
      resetCorrection = new TBool();
      updateCorrection = new TBool();
    }
    
    public SensorOffsetCalibration_Request(AngleAxis axis, TBool resetCorrection, TBool updateCorrection)
    {
      this.axis = axis;
      this.resetCorrection = resetCorrection;
      this.updateCorrection = updateCorrection;
    }
    private AngleAxis axis;
    
    /// <summary>
    /// This property's Description attribute names the axis choice as horizontal or vertical.
    /// </summary>
    [Description("Horizontal or vertical.")]
    public AngleAxis Axis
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
    private TBool resetCorrection;
    
    /// <summary>
    /// Written to the wire before updateCorrection; the two flags are told apart only by their
    /// position.
    /// </summary>
    [Description("Reset the offset correction befor start of offset check, i.e. the offset-corr variable will be cleared befor start.")]
    public TBool ResetCorrection
    {
      get
      {
        return resetCorrection;
      }
      set
      {
        resetCorrection = value;
      }
    }
    private TBool updateCorrection;
    
    /// <summary>
    /// This is the third and last value on the wire.
    /// </summary>
    [Description("Set to true iif you want to save the result in the variable.")]
    public TBool UpdateCorrection
    {
      get
      {
        return updateCorrection;
      }
      set
      {
        updateCorrection = value;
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
        // Zero default timeout, the same as the paired response.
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
        // Wire order is axis, resetCorrection, updateCorrection. Both flags are TBool, so swapping
        // them here or in ParseBinaryStream would silently exchange their meanings.
        CalrivoSerializeRoot.WriteEnum<AngleAxis>(axis, writer);
        this.resetCorrection.ToBinaryStream(writer);
        this.updateCorrection.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        // The bare throw passes the original exception on unchanged.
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
        AngleAxis localAxis;
        // The axis is read first, mirroring ToBinaryStream.
        localAxis = ((AngleAxis)(CalrivoSerializeRoot.ReadEnum<AngleAxis>(reader)));
        this.axis = localAxis;
        TBool localResetCorrection;
        // resetCorrection is the second value read, matching its write position.
        Globals.UnPack(reader, out localResetCorrection);
        this.resetCorrection = localResetCorrection;
        TBool localUpdateCorrection;
        Globals.UnPack(reader, out localUpdateCorrection);
        this.updateCorrection = localUpdateCorrection;
        // Ok is set only after all three fields are stored.
        Parsed = Brimeto.Types.ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // A failure on the last flag leaves axis and resetCorrection already updated. Parsed
        // becomes Error and the exception is rethrown.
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
