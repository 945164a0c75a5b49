using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Serialization;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{

  /// <summary>
  /// This request carries no payload. Only its function ID 30 on interface 15 identifies it, and
  /// the ID must match the paired response.
  /// </summary>
  [Brimeto.Types.Request]
  public class GetFpgaVersion_Request : Brimeto.Types.Devices.DeviceRequest<GetFpgaVersion_Request>
  {
    /// <summary>Request ID.</summary>
    public const byte Id = 30;             

    /// <summary>Constructs a GetFpgaVersion_Request instance with default values.</summary>
    public GetFpgaVersion_Request()
    {
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves request ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 30; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "GetFpgaVersion"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the request.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 0;} }
    
    /// <summary>Serializes the request.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // The try block is empty, so nothing is written and the message body is zero bytes long.
      try
      {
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
