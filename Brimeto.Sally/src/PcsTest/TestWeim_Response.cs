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
  [Response]
  [Description("Tests the weim interface")]
  public class TestWeim_Response : DeviceResponse<TestWeim_Response>
  {
    /// <summary>Response ID.</summary>
    public const byte Id = 31;             

    /// <summary>
    /// The array of readings is the whole response body. Its length on the wire is handled by
    /// TArray.
    /// </summary>
    private TArray<TU16> data;

    /// <summary>Constructs a TestWeim_Response instance with default values.</summary>
    public TestWeim_Response()
    {
      // A fresh response holds an empty array rather than null, so serializing it before filling
      // is possible.
      data = new TArray<TU16>();
    }

    /// <summary>Constructs a TestWeim_Response instance with default values.</summary>
    public TestWeim_Response(TArray<TU16> data)
    {
      this.data = data;
    }


    /// <summary>Initializes or retrieves Data </summary>
    [Description(null)]
    public TU16[] Data
    {
      get
      {
        // The getter and setter pass through conversions between TArray<TU16> and TU16[].
        // Assigning null to Data may therefore leave the field null, and ToBinaryStream would then
        // throw.
        return data;   
      }
      set
      {
        data = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves response ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 31; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "TestWeim"; } }    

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
  data.ToBinaryStream(writer);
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
  // The array length comes from the stream through UnPack, not from the count argument.
  Brimeto.Types.Globals.UnPack<TArray<TU16>>(reader, out data);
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
