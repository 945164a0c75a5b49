/*
 * Request message for Pcs function 0x17, which carries a CCD sensor and a start and end row.
 * ToBinaryStream writes the sensor enum, then startRow, then endRow, and ParseBinaryStream reads
 * them back in that same order, so the wire layout depends on the two methods changing together. A
 * parse that completes sets Parsed to Ok. Any exception sets it to Error and is rethrown. The
 * default constructor picks Vertical2 and new TU16 rows, and the other constructor stores the
 * values it is given.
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
  [Description("Make a new calculation of best fine line without updating the fine-lin variable.")]
  public class CheckFineLine_Request : DeviceRequest<CheckFineLine_Request>
  {
    /// <summary>
    /// CheckFineLine_Response declares the same 0x17, so request and response report the same
    /// Func_Id on the Pcs interface.
    /// </summary>
    public const byte Id = 0x17;
    
    public CheckFineLine_Request()
    {
      // With no arguments the sensor is Vertical2 and both rows are new TU16 instances, so
      // ToBinaryStream has row objects to write right after construction.
      sensor = CcdSensor.Vertical2;
      startRow = new TU16();
      endRow = new TU16();
    }
    
    public CheckFineLine_Request(CcdSensor sensor, TU16 startRow, TU16 endRow)
    {
      this.sensor = sensor;
      this.startRow = startRow;
      this.endRow = endRow;
    }
    private CcdSensor sensor;
    
    [Description(null)]
    public CcdSensor Sensor
    {
      get
      {
        return sensor;
      }
      set
      {
        sensor = value;
      }
    }
    private TU16 startRow;
    
    [Description(null)]
    public TU16 StartRow
    {
      get
      {
        return startRow;
      }
      set
      {
        startRow = value;
      }
    }
    private TU16 endRow;
    
    [Description(null)]
    public TU16 EndRow
    {
      get
      {
        return endRow;
      }
      set
      {
        endRow = value;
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
        return "CheckFineLine";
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
        // A zero default timeout, where InitAngleMeter uses 10 and StopPcs uses 5.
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
        // Field order here is the wire layout: sensor enum first, then startRow, then endRow.
        CalrivoSerializeRoot.WriteEnum<CcdSensor>(sensor, writer);
        this.startRow.ToBinaryStream(writer);
        this.endRow.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        // The bare throw rethrows the original exception with its stack trace intact.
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
        CcdSensor localSensor;
        // Each value is read into a local and only then stored, so a field is replaced only after
        // its own read succeeds; a failure part way leaves the later fields at their previous
        // values.
        localSensor = ((CcdSensor)(CalrivoSerializeRoot.ReadEnum<CcdSensor>(reader)));
        this.sensor = localSensor;
        TU16 localStartRow;
        Globals.UnPack(reader, out localStartRow);
        this.startRow = localStartRow;
        TU16 localEndRow;
        Globals.UnPack(reader, out localEndRow);
        this.endRow = localEndRow;
        // Ok is set only after all three reads have finished.
        Parsed = Brimeto.Types.ParsedStatus.Ok;
      }
      catch (Exception)
      {
        // On any read failure Parsed is set to Error before rethrowing, so the object records the
        // failed parse even if the caller catches the exception.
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
