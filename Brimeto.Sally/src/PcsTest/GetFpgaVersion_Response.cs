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
  /// The response ID 30 matches GetFpgaVersion_Request, which is how the reply is paired with its
  /// request.
  /// </summary>
  [Response]
  public class GetFpgaVersion_Response : Brimeto.Types.Devices.DeviceResponse<GetFpgaVersion_Response>
  {
    /// <summary>Response ID.</summary>
    public const byte Id = 30;             

    /// <summary>
    /// The FPGA version is the only payload field, a single TU32.
    /// </summary>
    private TU32 version;

    /// <summary>Constructs a GetFpgaVersion_Response instance with default values.</summary>
    public GetFpgaVersion_Response()
    {
      version = new TU32();
    }

    /// <summary>Constructs a GetFpgaVersion_Response instance with default values.</summary>
    public GetFpgaVersion_Response(TU32 version)
    {
      this.version = version;
    }


    /// <summary>Initializes or retrieves Version </summary>
    [Description(null)]
    public TU32 Version
    {
      get
      {
        return version;   
      }
      set
      {
        version = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves response ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 30; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "GetFpgaVersion"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the response.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 0;} }
    
    /// <summary>Serializes the response.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
  // The body is only the version value, so the payload is exactly one TU32.
  version.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    /// <summary>Deserializes the response.</summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
  // The count argument is ignored. One TU32 is read regardless of the stated length.
  Brimeto.Types.Globals.UnPack<TU32>(reader, out version);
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
