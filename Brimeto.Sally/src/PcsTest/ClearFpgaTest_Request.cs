using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsTest;

namespace Brimeto.Sally.PcsTest
{
  /// <summary>Clear the test proces in fpga.</summary>
  [Request]
  [Description("Clear the test proces in fpga.")]
  public class ClearFpgaTest_Request : DeviceRequest<ClearFpgaTest_Request>
  {
    /// <summary>Request ID.</summary>
    public const byte Id = 32;             

    /// <summary>Constructs a ClearFpgaTest_Request instance with default values.</summary>
    public ClearFpgaTest_Request()
    {
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves request ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 32; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "ClearFpgaTest"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the request.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 0;} }
    
    /// <summary>Serializes the request.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // This request has no fields, so its body is empty. ID 32 alone tells the board to clear the
      // FPGA test.
      try
      {
      }
      catch(Exception)
      {
        // The catch only rethrows, so any failure goes straight to the caller.
        throw;
      }
    }

    /// <summary>Deserializes the request.</summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Nothing is read, so any count value, including zero, parses as Succeeded.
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
