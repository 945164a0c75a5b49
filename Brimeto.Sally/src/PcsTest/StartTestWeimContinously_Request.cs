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
  /// ID 34 starts the continuous test. ID 35 stops it, and neither carries a result.
  /// </summary>
  [Request]
  public class StartTestWeimContinously_Request : DeviceRequest<StartTestWeimContinously_Request>
  {
    /// <summary>Request ID.</summary>
    public const byte Id = 34;             

    /// <summary>
    /// The test type byte is the only request field. Its description names type 0, a fixed pattern,
    /// and type 1, a changing pattern.
    /// </summary>
    private TU8 testType;

    /// <summary>Constructs a StartTestWeimContinously_Request instance with default values.</summary>
    public StartTestWeimContinously_Request()
    {
      // The default constructor sets type 0 explicitly, so a request sent with no settings asks
      // for the fixed pattern.
      testType = new TU8((byte)0);
    }

    /// <summary>Constructs a StartTestWeimContinously_Request instance with default values.</summary>
    public StartTestWeimContinously_Request(TU8 testType)
    {
      this.testType = testType;
    }


    /// <summary>Initializes or retrieves TestType Supports type 0 (fixed pattern) and 1 changing pattern.</summary>
    [Description("Supports type 0 (fixed pattern) and 1 changing pattern.")]
    public TU8 TestType
    {
      get
      {
        return testType;   
      }
      set
      {
        testType = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves request ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 34; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "StartTestWeimContinously"; } }    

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
  // The value is written as set, with no check that it is 0 or 1.
  testType.ToBinaryStream(writer);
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
  // Exactly one byte-sized field is read, and count is ignored.
  Brimeto.Types.Globals.UnPack<TU8>(reader, out testType);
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
