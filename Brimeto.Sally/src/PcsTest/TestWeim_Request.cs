using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsTest;

namespace Brimeto.Sally.PcsTest
{
  /// <summary>Tests the weim interface</summary>
  [Request]
  [Description("Tests the weim interface")]
  public class TestWeim_Request : DeviceRequest<TestWeim_Request>
  {
    /// <summary>Request ID.</summary>
    public const byte Id = 31;             

    /// <summary>
    /// The single pattern byte is the whole request body.
    /// </summary>
    private TU8 testPattern;

    /// <summary>Constructs a TestWeim_Request instance with default values.</summary>
    public TestWeim_Request()
    {
      // With a default TU8, the request sent when no pattern is set carries the type's default
      // value. The property description allows pattern 0 or 1.
      testPattern = new TU8();
    }

    /// <summary>Constructs a TestWeim_Request instance with default values.</summary>
    public TestWeim_Request(TU8 testPattern)
    {
      this.testPattern = testPattern;
    }


    /// <summary>Initializes or retrieves TestPattern Read out testpattern from FPGA. Testpattern 0 or 1.</summary>
    [Description("Read out testpattern from FPGA. Testpattern 0 or 1.")]
    public TU8 TestPattern
    {
      get
      {
        return testPattern;   
      }
      set
      {
        testPattern = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves request ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 31; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "TestWeim"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the request.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 0;} }
    
    /// <summary>Serializes the request.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
  // No range check is made, so any byte value is sent as set.
  testPattern.ToBinaryStream(writer);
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
  // On failure Parsed is set to Failed and the exception is rethrown to the caller.
  Brimeto.Types.Globals.UnPack<TU8>(reader, out testPattern);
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
