/*
 * Holds the reply to function 28 on interface 15: five I2cTemperatureData readings that travel as
 * one binary payload. ToBinaryStream writes the readings one after another, and ParseBinaryStream
 * reads them back in the same fixed order, so these two methods together define the wire layout
 * and must be changed together. Parsing records its outcome in the inherited Parsed flag. It is
 * set to Succeeded only after all five readings are unpacked, and to Failed when any unpack
 * throws.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Serialization;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
  /// <summary>Method for reading PCS board temperature.</summary>
  [Brimeto.Types.Response]
  [Description("Method for reading PCS board temperature.")]
  public class GetTemperature_Response : Brimeto.Types.Devices.DeviceResponse<GetTemperature_Response>
  {
    /// <summary>Response ID.</summary>
    public const byte Id = 28;             

    /// <summary>
    /// First of the five readings, and also the first one written and the first one read in the
    /// payload.
    /// </summary>
    private Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataIc19;

    private Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataIc48;

    private Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataSmsbHor;

    private Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataSmsbVert;

    /// <summary>
    /// Last reading in the payload; ParseBinaryStream reads nothing after it.
    /// </summary>
    private Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataAuxT;

    /// <summary>Constructs a GetTemperature_Response instance with default values.</summary>
    public GetTemperature_Response()
    {
      // Each field gets its own new value, so a default-constructed response can be serialized
      // straight away without setting any property first.
      temperatureDataIc19 = new Brimeto.Sally.Mx35Test.I2cTemperatureData();
 
      temperatureDataIc48 = new Brimeto.Sally.Mx35Test.I2cTemperatureData();
 
      temperatureDataSmsbHor = new Brimeto.Sally.Mx35Test.I2cTemperatureData();
 
      temperatureDataSmsbVert = new Brimeto.Sally.Mx35Test.I2cTemperatureData();
 
      temperatureDataAuxT = new Brimeto.Sally.Mx35Test.I2cTemperatureData();
    }

    /// <summary>Constructs a GetTemperature_Response instance with default values.</summary>
    public GetTemperature_Response(Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataIc19, Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataIc48, Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataSmsbHor, Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataSmsbVert, Brimeto.Sally.Mx35Test.I2cTemperatureData temperatureDataAuxT)
    {
      // The arguments are stored as given, with no checks, and their order matches the payload
      // order.
      this.temperatureDataIc19 = temperatureDataIc19;
      this.temperatureDataIc48 = temperatureDataIc48;
      this.temperatureDataSmsbHor = temperatureDataSmsbHor;
      this.temperatureDataSmsbVert = temperatureDataSmsbVert;
      this.temperatureDataAuxT = temperatureDataAuxT;
    }


    /// <summary>Initializes or retrieves TemperatureDataIc19 </summary>
    [Description("Data from temperature sensor at PCS board (IC19).")]
    public Brimeto.Sally.Mx35Test.I2cTemperatureData TemperatureDataIc19
    {
      get
      {
        return temperatureDataIc19;   
      }
      set
      {
        // Replaces the reading without validation; the next ToBinaryStream call writes whatever
        // value is stored here.
        temperatureDataIc19 = value;
      }
    }

    /// <summary>Initializes or retrieves TemperatureDataIc48 </summary>
    [Description("Data from temperature sensor at PCS board (IC48).")]
    public Brimeto.Sally.Mx35Test.I2cTemperatureData TemperatureDataIc48
    {
      get
      {
        return temperatureDataIc48;   
      }
      set
      {
        temperatureDataIc48 = value;
      }
    }

    /// <summary>Initializes or retrieves TemperatureDataSmsbHor </summary>
    [Description(null)]
    public Brimeto.Sally.Mx35Test.I2cTemperatureData TemperatureDataSmsbHor
    {
      get
      {
        return temperatureDataSmsbHor;   
      }
      set
      {
        temperatureDataSmsbHor = value;
      }
    }

    /// <summary>Initializes or retrieves TemperatureDataSmsbVert </summary>
    [Description(null)]
    public Brimeto.Sally.Mx35Test.I2cTemperatureData TemperatureDataSmsbVert
    {
      get
      {
        return temperatureDataSmsbVert;   
      }
      set
      {
        temperatureDataSmsbVert = value;
      }
    }

    /// <summary>Initializes or retrieves TemperatureDataAuxT </summary>
    [Description(null)]
    public Brimeto.Sally.Mx35Test.I2cTemperatureData TemperatureDataAuxT
    {
      get
      {
        return temperatureDataAuxT;   
      }
      set
      {
        temperatureDataAuxT = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves response ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 28; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "GetTemperature"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the response.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 0;} }
    
    /// <summary>Serializes the response.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The write order below is the payload layout. It must stay identical to the unpack order in
      // ParseBinaryStream, or each reading will be decoded into another sensor's field.
      try
      {
  temperatureDataIc19.ToBinaryStream(writer);
  temperatureDataIc48.ToBinaryStream(writer);
  temperatureDataSmsbHor.ToBinaryStream(writer);
  temperatureDataSmsbVert.ToBinaryStream(writer);
  temperatureDataAuxT.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        // Rethrows the original exception unchanged. No field is altered, but readings written
        // before the failure may already be in the writer's stream.
        throw;
      }
    }

    /// <summary>Deserializes the response.</summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      // Each UnPack reads one value from the reader's current position and assigns it directly to
      // its field through the out argument.
      try
      {
  Brimeto.Types.Globals.UnPack<Brimeto.Sally.Mx35Test.I2cTemperatureData>(reader, out temperatureDataIc19);
  Brimeto.Types.Globals.UnPack<Brimeto.Sally.Mx35Test.I2cTemperatureData>(reader, out temperatureDataIc48);
  Brimeto.Types.Globals.UnPack<Brimeto.Sally.Mx35Test.I2cTemperatureData>(reader, out temperatureDataSmsbHor);
  Brimeto.Types.Globals.UnPack<Brimeto.Sally.Mx35Test.I2cTemperatureData>(reader, out temperatureDataSmsbVert);
  Brimeto.Types.Globals.UnPack<Brimeto.Sally.Mx35Test.I2cTemperatureData>(reader, out temperatureDataAuxT);
        // Reached only after all five reads finish, so Succeeded means every field holds freshly
        // parsed data.
        Parsed = Brimeto.Types.ParsedStatus.Succeeded;
      }
      catch(Exception)
      {
        // Fields unpacked before the failing call keep their new values and later fields keep
        // their old ones, so a Failed object can hold a mix of both; the exception then goes on to
        // the caller.
        Parsed = Brimeto.Types.ParsedStatus.Failed;
        throw;
      }
    }
  } 
}
