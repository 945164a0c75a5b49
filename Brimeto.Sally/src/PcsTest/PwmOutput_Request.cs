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
  [Request]
  [Description("PWM from X.35 is used as test signal for Accelerometer")]
  public class PwmOutput_Request : DeviceRequest<PwmOutput_Request>
  {
    /// <summary>Request ID.</summary>
    public const byte Id = 36;             

    /// <summary>
    /// The enable flag is the only request field. True switches the PWM test output on and false
    /// switches it off.
    /// </summary>
    private TBool enable;

    /// <summary>Constructs a PwmOutput_Request instance with default values.</summary>
    public PwmOutput_Request()
    {
      // The default is true, so a request built without arguments turns the output on. A disable
      // must be set explicitly.
      enable = new TBool(true);
    }

    /// <summary>Constructs a PwmOutput_Request instance with default values.</summary>
    public PwmOutput_Request(TBool enable)
    {
      // The flag is stored as given, with no null check. A null only fails later, in
      // ToBinaryStream.
      this.enable = enable;
    }


    /// <summary>Initializes or retrieves Enable Enables/Disables PWM output from X.35</summary>
    [Description("Enables/Disables PWM output from X.35")]
    public TBool Enable
    {
      get
      {
        return enable;   
      }
      set
      {
        enable = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves request ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 36; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "PwmOutput"; } }    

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
  // The body is just the single TBool.
  enable.ToBinaryStream(writer);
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
  // One TBool is read, and count is not consulted.
  Brimeto.Types.Globals.UnPack<TBool>(reader, out enable);
        Parsed = Brimeto.Types.ParsedStatus.Succeeded;
      }
      catch(Exception)
      {
        // A failed read marks the request Failed before rethrowing.
        Parsed = Brimeto.Types.ParsedStatus.Failed;
        throw;
      }
    }
  } 
}
