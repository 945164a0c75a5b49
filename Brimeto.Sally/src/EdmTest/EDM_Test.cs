/*
 * Defines request and response message classes for device services 117 to 123 on interface 21.
 * Each class reports its service id, name, interface id, a false internal flag and a zero default
 * timeout through overridden properties. ToBinaryStream writes the payload fields and
 * ParseBinaryStream reads them back in the same fixed order, so the two methods must be changed
 * together. Parsing sets Parsed to OK only after every field has been read, or to Error when a
 * read throws, and then rethrows. Request and response classes for one service share the same Id
 * constant and name string.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
  #region Enums


  #endregion

  #region Services

  #region SetRawDistanceMode_Response [ServiceId="117"] helper class
  /// <summary>
  /// Response to service 117 with an empty payload: serialization writes no bytes and parsing reads
  /// none. A received instance therefore carries only its status.
  /// </summary>
  [Response]
  public class SetRawDistanceMode_Response: DeviceResponse<SetRawDistanceMode_Response>
  {
    
    #region Fields
    
    /// <summary>
    /// Service number returned by Func_Id. It matches the ServiceId given in the enclosing region
    /// name.
    /// </summary>
    public const byte Id = 117;
    
    #endregion
    
    #region Constructors
    /// <summary>
    /// No fields exist, so there is nothing to initialise.
    /// </summary>
    public SetRawDistanceMode_Response()
    {
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    /// <summary>
    /// The DefaultValue attribute equals the fixed return value, so tools that compare a property
    /// against its DefaultValue treat this one as unchanged.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    /// <summary>
    /// Browsable(false) keeps this fixed metadata out of property grids. Only the payload
    /// properties stay editable there.
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      // Same literal as the other SetRawDistance-named services' name style. Func_Id, not this
      // string, carries the numeric service id.
      get { return "SetRawDistanceMode"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Every class in this document returns 21 here, so all of these services belong to the same
      // device interface.
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        // The literal 0 is converted to TU16 on return. Every class in this document returns this
        // same value.
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// Writes nothing, because this response has no fields. The try/catch only rethrows.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
    
        #endregion
      }
      catch (Exception)
      {
        // A bare throw rethrows the original exception with its stack trace intact, so callers see
        // where the write really failed.
        throw;
      }
    }
    
    /// <summary>
    /// Reads nothing from the reader. Because no read can throw, this path always ends with Parsed
    /// set to OK.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
    
        #endregion
        // Set after the unserialization region, so OK is reported only once every field read has
        // returned without throwing.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        // Status is recorded on the object before the exception propagates. A caller that catches
        // it can still inspect Parsed and see the failure.
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region SetRawDistanceCollectMode_Request [ServiceId="118"] helper class
  /// <summary>
  /// Request for service 118. Its payload is a single RawDistanceCollectMode value.
  /// </summary>
  [Request]
  public class SetRawDistanceCollectMode_Request: DeviceRequest<SetRawDistanceCollectMode_Request>
  {
    
    #region Fields
    
    public const byte Id = 118;
    /// <summary>
    /// Backing field for Mode and the only value serialized. The constructors always assign it, so
    /// it never relies on the enum's zero value.
    /// </summary>
    RawDistanceCollectMode mode;
    #endregion
    
    #region Constructors
    /// <summary>
    /// Defaults to FpgaSdma and sets it through the property, so a request built with no arguments
    /// still sends a defined mode.
    /// </summary>
    public SetRawDistanceCollectMode_Request()
    {
      Mode = RawDistanceCollectMode.FpgaSdma;
    }

    /// <summary>
    /// Lets the caller pick the mode at construction. No range check is made, and any value of the
    /// enum type is accepted.
    /// </summary>
    public SetRawDistanceCollectMode_Request(RawDistanceCollectMode mode)
    {
      Mode = mode;
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    [Description("Specified how raw distance data is collected, according to enum.\nData can be read from FPGA, test data in NOR flash or rfom file in local file system.\nIt is also possible to set up if data shall be transfered by SDMA or copied by ARM11.")]
    public RawDistanceCollectMode Mode
    {
      get { return mode; }
      // Plain assignment with no validation. A value cast from an integer outside the declared
      // members is stored and later serialized as is.
      set { mode = value; }
      
    }
    
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetRawDistanceCollectMode"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// The payload is just the mode, written by the shared enum serializer. ParseBinaryStream must
    /// read it back with the same enum type.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
        
        // The explicit type argument fixes which enum's encoding is used. Changing it here without
        // changing the matching ReadEnum call would desynchronise the stream.
        CalrivoSerializeRoot.WriteEnum<RawDistanceCollectMode>(mode,writer);
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
        
        // The enum is read back through the same serializer that wrote it in ToBinaryStream, so
        // the on-wire width of RawDistanceCollectMode is defined by CalrivoSerializeRoot and not
        // here.
        mode = (RawDistanceCollectMode)CalrivoSerializeRoot.ReadEnum<RawDistanceCollectMode>(reader);
        #endregion
        // Reached only if the ReadEnum call above returned. A short or malformed stream throws
        // before this line instead.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        // Marks the request as failed before rethrowing, so a half-read instance is not mistaken
        // for a valid one.
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region SetRawDistanceCollectMode_Response [ServiceId="118"] helper class
  /// <summary>
  /// Response to service 118 with an empty payload. It acknowledges the request without returning
  /// data.
  /// </summary>
  [Response]
  public class SetRawDistanceCollectMode_Response: DeviceResponse<SetRawDistanceCollectMode_Response>
  {
    
    #region Fields
    
    /// <summary>
    /// Same value as SetRawDistanceCollectMode_Request.Id, which pairs the two classes under
    /// service 118.
    /// </summary>
    public const byte Id = 118;
    
    #endregion
    
    #region Constructors
    public SetRawDistanceCollectMode_Response()
    {
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetRawDistanceCollectMode"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// No response fields exist, so no bytes are written.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
    
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
    
        #endregion
        // Reading no bytes cannot fail, so this response always parses as OK.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region ReadSrxAdMonitorReadSequence_Request [ServiceId="119"] helper class
  /// <summary>
  /// Read the 8-bit mask in configuration register of AD7997 on SRX board.
  /// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
  /// The channels that has their corresponding bit set will be converted and read when a call to
  /// SrxAdMonitorReadSequence is done.
  /// </summary>
  [global::System.ComponentModel.Description("Read the 8-bit mask in configuration register of AD7997 on SRX board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nSrxAdMonitorReadSequence is done.")]
  [Request]
  public class ReadSrxAdMonitorReadSequence_Request: DeviceRequest<ReadSrxAdMonitorReadSequence_Request>
  {
    
    #region Fields
    
    /// <summary>
    /// Service 119. Unlike the FAT variant further down, this request carries a payload selecting
    /// which converter to query.
    /// </summary>
    public const byte Id = 119;
    /// <summary>
    /// Which SRX converter to read the sequence mask from. It is the only field written by
    /// ToBinaryStream.
    /// </summary>
    SrxAdId adc;
    #endregion
    
    #region Constructors
    public ReadSrxAdMonitorReadSequence_Request()
    {
      // Defaults to Adc1, so a request built with no arguments targets that converter.
      Adc = SrxAdId.Adc1;
    }

    public ReadSrxAdMonitorReadSequence_Request(SrxAdId adc)
    {
      Adc = adc;
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    /// <summary>
    /// The empty Description gives property grids no help text for this property. The type's own
    /// Description attribute holds the explanation.
    /// </summary>
    [global::System.ComponentModel.Description("")]
    public SrxAdId Adc
    {
      get { return adc; }
      set { adc = value; }
      
    }
    
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "ReadSrxAdMonitorReadSequence"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// The payload is the Adc enum alone. The matching ParseBinaryStream reads exactly one enum of
    /// the same type back.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
        
        CalrivoSerializeRoot.WriteEnum<SrxAdId>(adc,writer);
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
        
        // The cast is applied to the ReadEnum result before it is stored into the backing field,
        // bypassing the property setter.
        adc = (SrxAdId)CalrivoSerializeRoot.ReadEnum<SrxAdId>(reader);
        #endregion
        // OK means the adc field was replaced by the value read from the stream.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region ReadSrxAdMonitorReadSequence_Response [ServiceId="119"] helper class
  /// <summary>
  /// Read the 8-bit mask in configuration register of AD7997 on SRX board.
  /// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
  /// The channels that has their corresponding bit set will be converted and read when a call to
  /// SrxAdMonitorReadSequence is done.
  /// </summary>
  [global::System.ComponentModel.Description("Read the 8-bit mask in configuration register of AD7997 on SRX board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nSrxAdMonitorReadSequence is done.")]
  [Response]
  public class ReadSrxAdMonitorReadSequence_Response: DeviceResponse<ReadSrxAdMonitorReadSequence_Response>
  {
    
    #region Fields
    
    /// <summary>
    /// Same id as the SRX request, pairing the two under service 119.
    /// </summary>
    public const byte Id = 119;
    /// <summary>
    /// Eight-bit channel mask returned by the device, and the only payload field.
    /// </summary>
    TU8 readMask;
    #endregion
    
    #region Constructors
    public ReadSrxAdMonitorReadSequence_Response()
    {
      // Gives the mask a value before any parse, so the object can be serialized or shown straight
      // after construction.
      ReadMask = new TU8();
    }

    public ReadSrxAdMonitorReadSequence_Response(TU8 readMask)
    {
      // Stores the given mask without checking it. All eight bits are meaningful, so no value is
      // out of range.
      ReadMask = readMask;
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    /// <summary>
    /// Example: a mask of 0x05 has bits 0 and 2 set, so channels Vin1 and Vin3 take part in the
    /// sequence read and Vin2 and Vin4 to Vin8 do not.
    /// </summary>
    [global::System.ComponentModel.Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\non SRX will be converterd at a sequence read.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nA bit set indicates that corresponding channel will be converted when the request SrxAdMonitorReadSequence is called.")]
    public TU8 ReadMask
    {
      get { return readMask; }
      set { readMask = value; }
      
    }
    
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "ReadSrxAdMonitorReadSequence"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// The mask is cast to DeviceValueType, whose ToBinaryStream emits it. The parse side uses
    /// Globals.UnPack with the same type, so both sides agree on its encoding.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
        
        ((DeviceValueType)readMask).ToBinaryStream(writer);
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
        
        // The out parameter overwrites readMask, replacing the instance created by the constructor
        // rather than updating it.
        Globals.UnPack<TU8>(reader, out readMask);
        #endregion
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region ReadFatAdMonitorReadSequence_Request [ServiceId="120"] helper class
  /// <summary>
  /// Read the 8-bit mask in configuration register of AD7997 on FAT board.
  /// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
  /// The channels that has their corresponding bit set will be converted and read when a call to
  /// FatAdMonitorReadSequence is done.
  /// </summary>
  [global::System.ComponentModel.Description("Read the 8-bit mask in configuration register of AD7997 on FAT board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nFatAdMonitorReadSequence is done.")]
  [Request]
  public class ReadFatAdMonitorReadSequence_Request: DeviceRequest<ReadFatAdMonitorReadSequence_Request>
  {
    
    #region Fields
    
    /// <summary>
    /// Service 120. Unlike the SRX request there is no converter selector, so the payload is empty.
    /// </summary>
    public const byte Id = 120;
    #endregion
    
    #region Constructors
    /// <summary>
    /// No fields exist, so there is nothing to initialise.
    /// </summary>
    public ReadFatAdMonitorReadSequence_Request()
    {
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "ReadFatAdMonitorReadSequence"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// No request fields exist, so no bytes are written.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
    
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
    
        #endregion
        // With nothing to read, parsing cannot fail here.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region ReadFatAdMonitorReadSequence_Response [ServiceId="120"] helper class
  /// <summary>
  /// Read the 8-bit mask in configuration register of AD7997 on FAT board.
  /// Bit (0 - 7) corresponds to channel (Vin1 - Vin8).
  /// The channels that has their corresponding bit set will be converted and read when a call to
  /// FatAdMonitorReadSequence is done.
  /// </summary>
  [global::System.ComponentModel.Description("Read the 8-bit mask in configuration register of AD7997 on FAT board.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nThe channels that has their corresponding bit set will be converted and read when a call to\nFatAdMonitorReadSequence is done.")]
  [Response]
  public class ReadFatAdMonitorReadSequence_Response: DeviceResponse<ReadFatAdMonitorReadSequence_Response>
  {
    
    #region Fields
    
    /// <summary>
    /// Same id as the FAT request, pairing the two under service 120.
    /// </summary>
    public const byte Id = 120;
    /// <summary>
    /// Channel mask for the FAT converter. It is laid out bit for bit like the SRX response's mask.
    /// </summary>
    TU8 readMask;
    #endregion
    
    #region Constructors
    public ReadFatAdMonitorReadSequence_Response()
    {
      // Gives the mask a value before any parse, so serialization right after construction has
      // something to write.
      ReadMask = new TU8();
    }

    public ReadFatAdMonitorReadSequence_Response(TU8 readMask)
    {
      ReadMask = readMask;
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    /// <summary>
    /// Example: a mask of 0x80 sets only bit 7, so only Vin8 is converted in a
    /// FatAdMonitorReadSequence call.
    /// </summary>
    [global::System.ComponentModel.Description("A mask there a \"1\" indicates that corresponding channel in A/D converter AD7997\non FAT will be converterd at a sequence read.\nBit (0 - 7) corresponds to channel (Vin1 - Vin8).\nA bit set indicates that corresponding channel will be converted when the request FatAdMonitorReadSequence is called.")]
    public TU8 ReadMask
    {
      get { return readMask; }
      set { readMask = value; }
      
    }
    
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "ReadFatAdMonitorReadSequence"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// Writes the single mask value through its DeviceValueType serializer, which mirrors the
    /// UnPack call in ParseBinaryStream.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
        
        ((DeviceValueType)readMask).ToBinaryStream(writer);
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
        
        // Replaces readMask with a newly unpacked value. A stream that ends early makes this
        // throw, so Parsed becomes Error.
        Globals.UnPack<TU8>(reader, out readMask);
        #endregion
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region GetFatPumpStatus_Request [ServiceId="121"] helper class
  /// <summary>
  /// Get latest status, currents and temperatures, for pump lasers on FAT board.
  /// OBS: Values for a pump is just valid if the pump supervisor process is
  /// active for that pump. e.g. "mode=BothPumps" all values is valid.
  /// "mode=OnlyPa" only values for Pre amplifier pump is valid.
  /// </summary>
  [global::System.ComponentModel.Description("Get latest status, currents and temperatures, for pump lasers on FAT board.\nOBS: Values for a pump is just valid if the pump supervisor process is\nactive for that pump. e.g. \"mode=BothPumps\" all values is valid.\n\"mode=OnlyPa\" only values for Pre amplifier pump is valid.")]
  [Request]
  public class GetFatPumpStatus_Request: DeviceRequest<GetFatPumpStatus_Request>
  {
    
    #region Fields
    
    /// <summary>
    /// Service 121. The request has no payload; all data comes back in the response.
    /// </summary>
    public const byte Id = 121;
    #endregion
    
    #region Constructors
    public GetFatPumpStatus_Request()
    {
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetFatPumpStatus"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// No request fields exist, so no bytes are written.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
    
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
    
        #endregion
        // With nothing to read, this request always parses as OK.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region GetFatPumpStatus_Response [ServiceId="121"] helper class
  /// <summary>
  /// Get latest status, currents and temperatures, for pump lasers on FAT board.
  /// OBS: Values for a pump is just valid if the pump supervisor process is
  /// active for that pump. e.g. "mode=BothPumps" all values is valid.
  /// "mode=OnlyPa" only values for Pre amplifier pump is valid.
  /// </summary>
  [global::System.ComponentModel.Description("Get latest status, currents and temperatures, for pump lasers on FAT board.\nOBS: Values for a pump is just valid if the pump supervisor process is\nactive for that pump. e.g. \"mode=BothPumps\" all values is valid.\n\"mode=OnlyPa\" only values for Pre amplifier pump is valid.")]
  [Response]
  public class GetFatPumpStatus_Response: DeviceResponse<GetFatPumpStatus_Response>
  {
    
    #region Fields
    
    /// <summary>
    /// Same id as GetFatPumpStatus_Request, pairing the two under service 121.
    /// </summary>
    public const byte Id = 121;
    /// <summary>
    /// Says which pumps are under supervision. Readers of the temperature and current fields below
    /// should check it first, because those fields are only meaningful for supervised pumps.
    /// </summary>
    FatPumpTemperatureSupervise temperatureSupervisMode;
    /// <summary>
    /// Last measured temperature of the PA pump, in degrees C according to its Description.
    /// </summary>
    TD64 lastReadPaTemperature;
    TD64 lastReadBaTemperature;
    TD64 lastReadPaCurrent;
    /// <summary>
    /// Last set ("wanted") current for the PA pump in mA, next to lastReadPaCurrent, which holds
    /// the measured value.
    /// </summary>
    TD64 lastSetPaCurrent;
    TD64 lastReadBaCurrent;
    TD64 lastSetBaCurrent;
    /// <summary>
    /// Target power in mW that supervision aims for on the PA pump.
    /// </summary>
    TU32 paWantedPower;
    TU32 baWantedPower;
    #endregion
    
    #region Constructors
    /// <summary>
    /// Defaults the mode to None and every numeric field to a fresh instance, so no field is left
    /// unassigned before serialization.
    /// </summary>
    public GetFatPumpStatus_Response()
    {
      TemperatureSupervisMode = FatPumpTemperatureSupervise.None;
      LastReadPaTemperature = new TD64();
      LastReadBaTemperature = new TD64();
      LastReadPaCurrent = new TD64();
      LastSetPaCurrent = new TD64();
      LastReadBaCurrent = new TD64();
      LastSetBaCurrent = new TD64();
      PaWantedPower = new TU32();
      BaWantedPower = new TU32();
    }

    /// <summary>
    /// Parameters appear in the same order as the wire layout, which makes it easier to check this
    /// constructor against ToBinaryStream and ParseBinaryStream.
    /// </summary>
    public GetFatPumpStatus_Response(FatPumpTemperatureSupervise temperatureSupervisMode, TD64 lastReadPaTemperature, TD64 lastReadBaTemperature, TD64 lastReadPaCurrent, TD64 lastSetPaCurrent, TD64 lastReadBaCurrent, TD64 lastSetBaCurrent, TU32 paWantedPower, TU32 baWantedPower)
    {
      TemperatureSupervisMode = temperatureSupervisMode;
      LastReadPaTemperature = lastReadPaTemperature;
      LastReadBaTemperature = lastReadBaTemperature;
      LastReadPaCurrent = lastReadPaCurrent;
      LastSetPaCurrent = lastSetPaCurrent;
      LastReadBaCurrent = lastReadBaCurrent;
      LastSetBaCurrent = lastSetBaCurrent;
      PaWantedPower = paWantedPower;
      BaWantedPower = baWantedPower;
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    [global::System.ComponentModel.Description("For which pump/pumps is temperature supervison activated.")]
    public FatPumpTemperatureSupervise TemperatureSupervisMode
    {
      get { return temperatureSupervisMode; }
      // No check ties this mode to the other fields. Setting None does not clear the temperature
      // or current values.
      set { temperatureSupervisMode = value; }
      
    }
    
    [global::System.ComponentModel.Description("Last read temerature for PA pump laser.\nOBS,  if temperature supervision isn't activated for the PA pump this\nvalue isn't valid. (Unit C)")]
    public TD64 LastReadPaTemperature
    {
      get { return lastReadPaTemperature; }
      set { lastReadPaTemperature = value; }
      
    }
    
    [global::System.ComponentModel.Description("Last read temerature for BA pump laser.\nOBS,  if temperature supervision isn't activated for the BA pump this\nvalue isn't valid. (Unit C)")]
    public TD64 LastReadBaTemperature
    {
      get { return lastReadBaTemperature; }
      set { lastReadBaTemperature = value; }
      
    }
    
    [global::System.ComponentModel.Description("Last read current for PA pump laser (\"is\" value).\nOBS,  if temperature supervision isn't activated for the PA pump this\nvalue isn't valid. (Unit mA)")]
    public TD64 LastReadPaCurrent
    {
      get { return lastReadPaCurrent; }
      set { lastReadPaCurrent = value; }
      
    }
    
    [global::System.ComponentModel.Description("Last set current for PA pump laser (\"wanted\" value).\nOBS,  if temperature supervision isn't activated for the PA pump this\nvalue isn't valid. (Unit mA)")]
    public TD64 LastSetPaCurrent
    {
      get { return lastSetPaCurrent; }
      set { lastSetPaCurrent = value; }
      
    }
    
    [global::System.ComponentModel.Description("Last read current for BA pump laser (\"is\" value).\nOBS,  if temperature supervision isn't activated for the BA pump this\nvalue isn't valid. (Unit mA)")]
    public TD64 LastReadBaCurrent
    {
      get { return lastReadBaCurrent; }
      set { lastReadBaCurrent = value; }
      
    }
    
    [global::System.ComponentModel.Description("Last set current for BA pump laser (\"wanted\" value).\nOBS,  if temperature supervision isn't activated for the BA pump this\nvalue isn't valid. (Unit mA)")]
    public TD64 LastSetBaCurrent
    {
      get { return lastSetBaCurrent; }
      set { lastSetBaCurrent = value; }
      
    }
    
    [global::System.ComponentModel.Description("The wanted power the supervisor process tries to obtain\nin the PA pump laser. (Unit mW)")]
    public TU32 PaWantedPower
    {
      get { return paWantedPower; }
      set { paWantedPower = value; }
      
    }
    
    [global::System.ComponentModel.Description("The wanted power the supervisor process tries to obtain\nin the BA pump laser. (Unit mW)")]
    public TU32 BaWantedPower
    {
      get { return baWantedPower; }
      set { baWantedPower = value; }
      
    }
    
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetFatPumpStatus"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// Writes nine values in a fixed order: the supervision enum, then six TD64 values (PA
    /// temperature, BA temperature, PA read current, PA set current, BA read current, BA set
    /// current), then the PA and BA wanted powers.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
        
        // The enum goes first so the reader can decode it before the numeric block.
        // ParseBinaryStream uses the matching ReadEnum as its first step.
        CalrivoSerializeRoot.WriteEnum<FatPumpTemperatureSupervise>(temperatureSupervisMode,writer);
        ((DeviceValueType)lastReadPaTemperature).ToBinaryStream(writer);
        ((DeviceValueType)lastReadBaTemperature).ToBinaryStream(writer);
        ((DeviceValueType)lastReadPaCurrent).ToBinaryStream(writer);
        ((DeviceValueType)lastSetPaCurrent).ToBinaryStream(writer);
        ((DeviceValueType)lastReadBaCurrent).ToBinaryStream(writer);
        ((DeviceValueType)lastSetBaCurrent).ToBinaryStream(writer);
        ((DeviceValueType)paWantedPower).ToBinaryStream(writer);
        ((DeviceValueType)baWantedPower).ToBinaryStream(writer);
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
        
        // The first read must be the enum, because ToBinaryStream writes it first. Reading a TD64
        // here instead would misalign every later field.
        temperatureSupervisMode = (FatPumpTemperatureSupervise)CalrivoSerializeRoot.ReadEnum<FatPumpTemperatureSupervise>(reader);
        // The six TD64 reads share one type, so swapping two of these lines would raise no error
        // and would silently exchange values such as read and set current. Their order must match
        // ToBinaryStream line for line.
        Globals.UnPack<TD64>(reader, out lastReadPaTemperature);
        Globals.UnPack<TD64>(reader, out lastReadBaTemperature);
        Globals.UnPack<TD64>(reader, out lastReadPaCurrent);
        Globals.UnPack<TD64>(reader, out lastSetPaCurrent);
        Globals.UnPack<TD64>(reader, out lastReadBaCurrent);
        Globals.UnPack<TD64>(reader, out lastSetBaCurrent);
        // The two TU32 powers come last. A stream that ends early throws here, so Parsed becomes
        // Error even though the earlier fields were already overwritten.
        Globals.UnPack<TU32>(reader, out paWantedPower);
        Globals.UnPack<TU32>(reader, out baWantedPower);
        #endregion
        // Reached only after all nine fields have been unpacked.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        // Fields read before the failure keep their new values. Only the Error status shows that
        // the object is incomplete.
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region SetPreAmpWantedPower_Request [ServiceId="122"] helper class
  /// <summary>
  /// The pump laser supervisor process will adjust current according to temperature and try to
  /// keep a constant power in the pre amplifier pump laser.
  /// The wanted power is set with this request.
  /// </summary>
  [global::System.ComponentModel.Description("The pump laser supervisor process will adjust current according to temperature and try to\nkeep a constant power in the pre amplifier pump laser.\nThe wanted power is set with this request.")]
  [Request]
  public class SetPreAmpWantedPower_Request: DeviceRequest<SetPreAmpWantedPower_Request>
  {
    
    #region Fields
    
    /// <summary>
    /// Service 122. The payload is a store flag followed by the wanted power.
    /// </summary>
    public const byte Id = 122;
    /// <summary>
    /// When true, the power value is to be kept in static memory rather than only applied, as its
    /// Description states.
    /// </summary>
    TBool storeStatic;
    /// <summary>
    /// Wanted power in mW for the pre amplifier pump.
    /// </summary>
    TU32 power;
    #endregion
    
    #region Constructors
    public SetPreAmpWantedPower_Request()
    {
      // Fresh default instances keep both fields assigned, so serializing an unconfigured request
      // still writes both values.
      StoreStatic = new TBool();
      Power = new TU32();
    }

    /// <summary>
    /// Stores both arguments as given, with no range check on the power.
    /// </summary>
    public SetPreAmpWantedPower_Request(TBool storeStatic, TU32 power)
    {
      StoreStatic = storeStatic;
      Power = power;
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    [Description("True if the power value should be stored in static memory.")]
    public TBool StoreStatic
    {
      get { return storeStatic; }
      set { storeStatic = value; }
      
    }
    
    /// <summary>
    /// A TU32 power in mW, so zero is accepted as a value. The setter does not reject it.
    /// </summary>
    [Description("Wanted power in the unit (mW).")]
    public TU32 Power
    {
      get { return power; }
      set { power = value; }
      
    }
    
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetPreAmpWantedPower"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// Writes storeStatic first and power second. ParseBinaryStream reads them in this same order.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
        
        ((DeviceValueType)storeStatic).ToBinaryStream(writer);
        ((DeviceValueType)power).ToBinaryStream(writer);
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
        
        // The flag is read before the power, mirroring the write order in ToBinaryStream.
        Globals.UnPack<TBool>(reader, out storeStatic);
        // A missing power value throws here after storeStatic has already been replaced, leaving
        // Parsed set to Error.
        Globals.UnPack<TU32>(reader, out power);
        #endregion
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region SetPreAmpWantedPower_Response [ServiceId="122"] helper class
  /// <summary>
  /// The pump laser supervisor process will adjust current according to temperature and try to
  /// keep a constant power in the pre amplifier pump laser.
  /// The wanted power is set with this request.
  /// </summary>
  [global::System.ComponentModel.Description("The pump laser supervisor process will adjust current according to temperature and try to\nkeep a constant power in the pre amplifier pump laser.\nThe wanted power is set with this request.")]
  [Response]
  public class SetPreAmpWantedPower_Response: DeviceResponse<SetPreAmpWantedPower_Response>
  {
    
    #region Fields
    
    /// <summary>
    /// Same id as SetPreAmpWantedPower_Request, pairing the two under service 122.
    /// </summary>
    public const byte Id = 122;
    #endregion
    
    #region Constructors
    public SetPreAmpWantedPower_Response()
    {
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetPreAmpWantedPower"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// The acknowledgement has no fields, so no bytes are written.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
    
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
    
        #endregion
        // Reading no bytes cannot fail, so this response always parses as OK.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  
  #region SetBoostAmpWantedPower_Request [ServiceId="123"] helper class
  /// <summary>
  /// The pump laser supervisor process will adjust current according to temperature and try to
  /// keep a constant power in the boost amplifier pump laser.
  /// The wanted power is set with this request.
  /// </summary>
  [global::System.ComponentModel.Description("The pump laser supervisor process will adjust current according to temperature and try to\nkeep a constant power in the boost amplifier pump laser.\nThe wanted power is set with this request.")]
  [Request]
  public class SetBoostAmpWantedPower_Request: DeviceRequest<SetBoostAmpWantedPower_Request>
  {
    
    #region Fields
    
    /// <summary>
    /// Service 123. Its layout is identical to the pre amplifier request; only the id and name
    /// differ, and they select the boost amplifier pump.
    /// </summary>
    public const byte Id = 123;
    TBool storeStatic;
    /// <summary>
    /// Wanted power in mW for the boost amplifier pump.
    /// </summary>
    TU32 power;
    #endregion
    
    #region Constructors
    public SetBoostAmpWantedPower_Request()
    {
      // Fresh default instances for both fields, matching the pre amplifier request's defaults.
      StoreStatic = new TBool();
      Power = new TU32();
    }

    public SetBoostAmpWantedPower_Request(TBool storeStatic, TU32 power)
    {
      StoreStatic = storeStatic;
      Power = power;
    }
    #endregion

    #region PROTOTYPE_GENERATOR_CONTENT
    
    #endregion
    
    #region Properties
      
    /// <summary>
    /// When true, the value is to be kept in static memory, as its Description states.
    /// </summary>
    [Description("True if the power value should be stored in static memory.")]
    public TBool StoreStatic
    {
      get { return storeStatic; }
      set { storeStatic = value; }
      
    }
    
    [Description("Wanted power in the unit (mW).")]
    public TU32 Power
    {
      get { return power; }
      set { power = value; }
      
    }
    
    [global::System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
      
    }
    
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return Id; }
    }
    
    [Browsable(false)]
    public override string Func_Name
    {
      // The name differs from service 122 only in its prefix. Func_Id carries the numeric
      // distinction.
      get { return "SetBoostAmpWantedPower"; }
    }
    
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get
      {
        return 0;
      }
    }
    #endregion
    
    /// <summary>
    /// Writes storeStatic and then power. Any change to this order must be repeated in
    /// ParseBinaryStream.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        #region PROTOTYPE_SERIALIZATION
        
        ((DeviceValueType)storeStatic).ToBinaryStream(writer);
        ((DeviceValueType)power).ToBinaryStream(writer);
        #endregion
      }
      catch (Exception)
      {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        #region PROTOTYPE_UNSERIALIZATION
        
        // Flag first, then power, in the same order as the write.
        Globals.UnPack<TBool>(reader, out storeStatic);
        Globals.UnPack<TU32>(reader, out power);
        #endregion
        // Both fields have been replaced by the values read from the stream.
        Parsed = ParsedStatus.OK;
      }
      catch (Exception)
      {
        // A read failure on either field ends here. Values already read stay in place, and only
        // this status marks the object as incomplete.
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
  #endregion
  #endregion
}
