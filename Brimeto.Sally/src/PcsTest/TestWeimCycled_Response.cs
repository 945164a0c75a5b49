/*
 * Holds the reply to function 33 on interface 15, the same ids that TestWeimCycled_Request uses to
 * send its NumberOfCycles value. The reply holds one TBool and four TU16 values. ToBinaryStream
 * writes them in declaration order and ParseBinaryStream reads them back in that order, setting
 * the inherited Parsed flag to Succeeded after the last value or to Failed if any read throws.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Sally.PcsTest;

namespace Brimeto.Sally.PcsTest
{
  [Response]
  public class TestWeimCycled_Response : DeviceResponse<TestWeimCycled_Response>
  {
    /// <summary>Response ID.</summary>
    public const byte Id = 33;             

    /// <summary>
    /// First item of the payload and its only TBool; the four TU16 fields follow it.
    /// </summary>
    private TBool result;

    private TU16 stopCycle;

    private TU16 stopIndex;

    private TU16 stopWeimData;

    private TU16 stopExpectedData;

    /// <summary>Constructs a TestWeimCycled_Response instance with default values.</summary>
    public TestWeimCycled_Response()
    {
      // Every field starts as a default-constructed value, so the response can be serialized
      // before any property is set.
      result = new TBool();
      stopCycle = new TU16();
      stopIndex = new TU16();
      stopWeimData = new TU16();
      stopExpectedData = new TU16();
    }

    /// <summary>Constructs a TestWeimCycled_Response instance with default values.</summary>
    public TestWeimCycled_Response(TBool result, TU16 stopCycle, TU16 stopIndex, TU16 stopWeimData, TU16 stopExpectedData)
    {
      // The arguments are stored as given, with no checks, and their order matches the payload
      // order.
      this.result = result;
      this.stopCycle = stopCycle;
      this.stopIndex = stopIndex;
      this.stopWeimData = stopWeimData;
      this.stopExpectedData = stopExpectedData;
    }


    /// <summary>Initializes or retrieves Result </summary>
    [Description(null)]
    public TBool Result
    {
      get
      {
        return result;   
      }
      set
      {
        // Each setter replaces its value with no range check; the next ToBinaryStream call writes
        // the new value.
        result = value;
      }
    }

    /// <summary>Initializes or retrieves StopCycle </summary>
    [Description(null)]
    public TU16 StopCycle
    {
      get
      {
        return stopCycle;   
      }
      set
      {
        stopCycle = value;
      }
    }

    /// <summary>Initializes or retrieves StopIndex </summary>
    [Description(null)]
    public TU16 StopIndex
    {
      get
      {
        return stopIndex;   
      }
      set
      {
        stopIndex = value;
      }
    }

    /// <summary>Initializes or retrieves StopWeimData </summary>
    [Description(null)]
    public TU16 StopWeimData
    {
      get
      {
        return stopWeimData;   
      }
      set
      {
        stopWeimData = value;
      }
    }

    /// <summary>Initializes or retrieves StopExpectedData </summary>
    [Description(null)]
    public TU16 StopExpectedData
    {
      get
      {
        return stopExpectedData;   
      }
      set
      {
        stopExpectedData = value;
      }
    }

    /// <summary>Retrieves IsInternal flag.</summary>
    [DefaultValue(false)]
    public override  Boolean IsInternal { get { return false; } }

    /// <summary>Retrieves response ID (function ID).</summary>
    [Browsable(false)]
    public override byte Func_Id { get { return 33; } }    

    /// <summary>Retrieves unique function name within the interface.</summary>
    [Browsable(false)]
    public override string Func_Name { get { return "TestWeimCycled"; } }    

    /// <summary>Retrieves interface ID.</summary>
    [Browsable(false)]
    public override byte Func_InterfaceId { get { return 15; } }    

    /// <summary>Retrieves default time-out for the response.</summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return 30;} }
    
    /// <summary>Serializes the response.</summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // These five writes fix the payload layout: the TBool first, then four TU16 values.
      // Reordering them without reordering the unpacks would shift every value into the wrong
      // field on the reading side.
      try
      {
  result.ToBinaryStream(writer);
  stopCycle.ToBinaryStream(writer);
  stopIndex.ToBinaryStream(writer);
  stopWeimData.ToBinaryStream(writer);
  stopExpectedData.ToBinaryStream(writer);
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
  // Each UnPack takes the next value from the reader and assigns it directly to its field through
  // the out argument.
  Brimeto.Types.Globals.UnPack<TBool>(reader, out result);
  Brimeto.Types.Globals.UnPack<TU16>(reader, out stopCycle);
  Brimeto.Types.Globals.UnPack<TU16>(reader, out stopIndex);
  Brimeto.Types.Globals.UnPack<TU16>(reader, out stopWeimData);
  Brimeto.Types.Globals.UnPack<TU16>(reader, out stopExpectedData);
        // Reached only when all five values have been read without an exception.
        Parsed = Brimeto.Types.ParsedStatus.Succeeded;
      }
      catch(Exception)
      {
        // Values unpacked before the failure stay in their fields, so a Failed response can mix
        // new and old data; the exception still reaches the caller.
        Parsed = Brimeto.Types.ParsedStatus.Failed;
        throw;
      }
    }
  } 
}
