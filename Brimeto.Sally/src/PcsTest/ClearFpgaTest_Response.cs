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
  [Response]
  [Description("Clear the test proces in fpga.")]
  public class ClearFpgaTest_Response : DeviceResponse<ClearFpgaTest_Response>
  {
    /// <summary>Response ID.</summary>
    public const byte Id = 32;             

    /// <summary>Constructs a ClearFpgaTest_Response instance with default values.</summary>
    public ClearFpgaTest_Response()
    {
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves response ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 32; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "ClearFpgaTest"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the response.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 0;} }
    
    /// <summary>Serializes the response.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The reply is an empty body. Receiving ID 32 back is itself the acknowledgement.
      try
      {
      }
      catch(Exception)
      {
        // The catch only rethrows, so any failure goes straight to the caller.
        throw;
      }
    }

    /// <summary>Deserializes the response.</summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // No payload is expected, so parsing cannot fail on this message.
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
