using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsTest;

namespace Brimeto.Sally.PcsTest
{

  /// <summary>
  /// DefaultTimeOut is 30 here, while the other messages in this interface use 0, which allows for
  /// the time a multi-cycle run takes.
  /// </summary>
  [Request]
  public class TestWeimCycled_Request : DeviceRequest<TestWeimCycled_Request>
  {
    /// <summary>Request ID.</summary>
    public const byte Id = 33;             

    /// <summary>
    /// The cycle count is sent as a TU16, so it can be at most 65535 cycles.
    /// </summary>
    private TU16 numberOfCycles;

    /// <summary>Constructs a TestWeimCycled_Request instance with default values.</summary>
    public TestWeimCycled_Request()
    {
      // A default request sends the TU16 default as the cycle count.
      numberOfCycles = new TU16();
    }

    /// <summary>Constructs a TestWeimCycled_Request instance with default values.</summary>
    public TestWeimCycled_Request(TU16 numberOfCycles)
    {
      this.numberOfCycles = numberOfCycles;
    }


    /// <summary>Initializes or retrieves NumberOfCycles </summary>
    [Description(null)]
    public TU16 NumberOfCycles
    {
      get
      {
        return numberOfCycles;   
      }
      set
      {
        numberOfCycles = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves request ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 33; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "TestWeimCycled"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the request.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 30;} }
    
    /// <summary>Serializes the request.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
  // The cycle count is the entire request body.
  numberOfCycles.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    /// <summary>Deserializes the request.</summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
  // The count argument is ignored. Exactly one TU16 is read.
  Brimeto.Types.Globals.UnPack<TU16>(reader, out numberOfCycles);
        Parsed = Brimeto.Types.ParsedStatus.Succeeded;
      }
      catch(Exception)
      {
        Parsed = Brimeto.Types.ParsedStatus.Failed;
        throw;
      }
    }
  } 
}
