using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsTest;

namespace Brimeto.Sally.PcsTest
{
  /// <summary>PWM from X.35 is used as test signal for Accelerometer</summary>
  [Response]
  [Description("PWM from X.35 is used as test signal for Accelerometer")]
  public class PwmOutput_Response : DeviceResponse<PwmOutput_Response>
  {
    /// <summary>Response ID.</summary>
    public const byte Id = 36;             

    /// <summary>Constructs a PwmOutput_Response instance with default values.</summary>
    public PwmOutput_Response()
    {
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves response ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 36; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "PwmOutput"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the response.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 0;} }
    
    /// <summary>Serializes the response.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The reply has no body. It only acknowledges the PwmOutput request, ID 36.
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
        // Parsing always succeeds, because no bytes are consumed from the reader.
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
