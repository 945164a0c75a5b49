/*
 * Declares the request and response message classes for one device interface, with function ids 5
 * to 12. A request and a response with the same id also share the same name string and interface
 * id 44. A sender fills a request's properties and calls ToBinaryStream to write its payload. A
 * receiver calls ParseBinaryStream on the matching type, which reads fields in the same order and
 * then sets Parsed to Success; if a read throws, it sets Parsed to Fail and rethrows. Power-state
 * payloads are a single enum passed through CalrivoSerializeRoot, numeric payloads are TU32 values
 * written through DeviceValueType and read with Globals.UnPack, and several messages carry no
 * payload at all.
 */
using System;

namespace Brimeto.Sally.EdmService
{
  #region Requests

      /// <summary>
      /// Asks for the current SRX power state. It has no arguments, so neither binary method
      /// touches the stream, and the answer is the SrxPowerStateGet_Response class, which uses the
      /// same Id 5.
      /// </summary>
      [System.ComponentModel.Description("Read now active power state on SRX board.")]
      [Brimeto.Types.RequestAttribute()]
  public class SrxPowerStateGet_Request : Brimeto.Types.Devices.DeviceRequest<SrxPowerStateGet_Request>
  {
    #region Constructor Header

    /// <summary>
    /// The value 5 appears again as the response's Id, and both classes return the name
    /// SrxPowerStateGet. Changing one class without the other would give the pair different ids.
    /// </summary>
    public const byte Id = 5;
    /// <summary>
    /// There are no fields to initialize, because the request carries nothing.
    /// </summary>
    public SrxPowerStateGet_Request() { }
    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // This always returns false, which matches the DefaultValue(false) attribute, so a property
      // grid shows the value as unchanged from its default.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the static constant, so the instance value and the class-level Id can never
      // disagree.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // A hard-coded name that is the same text as the response's Func_Name. Keep the two in step
      // if either is renamed.
      get { return "SrxPowerStateGet"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Every class in this file returns interface id 44. This groups them under one interface,
      // while Func_Id tells the messages apart within it.
      get {return 44;}
    }

    /// <summary>
    /// Browsable(false) hides this property from property grids. The getter builds a zero TU16
    /// through an explicit cast from an int literal.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Writes nothing, because this request has no arguments and so its payload is empty.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        // A bare throw rethrows the caught exception with its original stack trace, so the caller
        // sees exactly what the writer raised.
        throw;
      }

      #endregion
    }

    /// <summary>
    /// With no payload, nothing is read from reader and count is not consulted. Parsing only
    /// records success.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        #endregion
        // Parsed is set only after the (empty) read section has finished, so a read that throws
        // can never leave Success behind.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Marks the instance as failed before rethrowing, so a caller that catches the exception
        // can still inspect Parsed and find Fail.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Carries the SRX power state back to the requester as one enum value. ToBinaryStream writes
      /// it and ParseBinaryStream restores it, both through CalrivoSerializeRoot.
      /// </summary>
      [System.ComponentModel.Description("Read now active power state on SRX board.")]
      [Brimeto.Types.ResponseAttribute()]
  public class SrxPowerStateGet_Response : Brimeto.Types.Devices.DeviceResponse<SrxPowerStateGet_Response>
  {
    #region Constructor Header

    /// <summary>
    /// This matches the request's Id 5, which pairs this response with SrxPowerStateGet_Request.
    /// </summary>
    public const byte Id = 5;
    /// <summary>
    /// Backing field for State. It is the value ToBinaryStream writes and the value
    /// ParseBinaryStream overwrites.
    /// </summary>
    SrxPowerState _state;

    /// <summary>
    /// Defaults to SrxPowerState.Off, so a response that is neither constructed with a state nor
    /// parsed reports Off.
    /// </summary>
    public SrxPowerStateGet_Response() {    
    _state = SrxPowerState.Off;
    
    }
    /// <summary>
    /// Lets a handler build the reply and set its state in one step.
    /// </summary>
    public SrxPowerStateGet_Response(SrxPowerState state) {
    this._state = state;
    }

    #region Properties



    /// <summary>
    /// The getter and setter expose _state directly with no validation. Any value cast to
    /// SrxPowerState can therefore be stored and later written.
    /// </summary>
    [System.ComponentModel.Description(null)]
    public SrxPowerState State
    {
      get { return _state; }
      set { _state = value; }
    }
    #endregion

    #region Overrides of DeviceResponse

    /// <summary>
    /// Idicate if the response is an Internal response
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // As in the request, this returns false unconditionally.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Response Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 5 shared with the request.
      get { return Id; }
    }

    /// <summary>
    /// Response Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same text as the request's Func_Name.
      get { return "SrxPowerStateGet"; }
    }

    /// <summary>
    /// Response interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // The same interface id as every other message here.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero as a TU16.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// The payload is the single enum, written through CalrivoSerializeRoot. The matching parse
    /// must use the same helper so the enum encoding on both sides agrees.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      // Nothing in the try changes the object's state, so if the writer throws, the instance is
      // left exactly as it was.
      try
      {
        #region ToBinaryStream

               // WriteEnum receives the field rather than the property. The value written is
               // whatever the constructor, the setter or the last parse stored.
               Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<SrxPowerState>(_state, writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads exactly one enum from reader. count is not used to bound or check the read.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        // The assignment happens only after ReadEnum returns. If the read throws, _state keeps its
        // previous value.
        _state = (SrxPowerState) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<SrxPowerState>(reader);
        #endregion
        // Reached only when the enum was read and stored.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // On this path, _state is unchanged and Parsed is Fail when the exception leaves the
        // method.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Starts a change of the RFE power state. The wanted state is the only argument. The
      /// matching RfePowerStateSet_Response with Id 6 carries no data of its own.
      /// </summary>
      [System.ComponentModel.Description("Set power state on RFE board, This Request will start the process to change power state on RFE board.\nWhen the wanted power state is reached the Event EdmService::RfePowerStateReached will be sent.")]
      [Brimeto.Types.RequestAttribute()]
  public class RfePowerStateSet_Request : Brimeto.Types.Devices.DeviceRequest<RfePowerStateSet_Request>
  {
    #region Constructor Header

    /// <summary>
    /// Shared with RfePowerStateSet_Response.
    /// </summary>
    public const byte Id = 6;
    /// <summary>
    /// The target state that is sent to the device.
    /// </summary>
    RfePowerState _state;

    /// <summary>
    /// Defaults to RfePowerState.Invalid. A request sent without setting State therefore writes
    /// Invalid as its payload.
    /// </summary>
    public RfePowerStateSet_Request() {    
    _state = RfePowerState.Invalid;
    
    }
    /// <summary>
    /// Builds a ready-to-send request for the given target state.
    /// </summary>
    public RfePowerStateSet_Request(RfePowerState state) {
    this._state = state;
    }

    #region Properties



    /// <summary>
    /// No validation is done here, so whatever the caller assigns is serialized as it is.
    /// </summary>
    [System.ComponentModel.Description(null)]
    public RfePowerState State
    {
      get { return _state; }
      set { _state = value; }
    }
    #endregion

    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Returns false, as every message in this file does.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 6.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the response class.
      get { return "RfePowerStateSet"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Interface id shared by all messages in this file.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      // The only payload is the enum. Any writer exception propagates through the bare rethrow
      // below.
      try
      {
        #region ToBinaryStream

               // Uses the same CalrivoSerializeRoot helper and enum type that ParseBinaryStream
               // reads with, so a request written here parses back into the same state.
               Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<RfePowerState>(_state, writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        // Rethrows without wrapping the exception.
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Rebuilds a request from bytes, for example on the receiving side.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        // If ReadEnum throws, _state keeps its earlier value and the catch sets Parsed to Fail.
        _state = (RfePowerState) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<RfePowerState>(reader);
        #endregion
        // Set only after the state has been stored.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records the failure before the exception propagates.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Acknowledges the set request with Id 6 and has no payload. Its ToBinaryStream writes
      /// nothing and its ParseBinaryStream reads nothing.
      /// </summary>
      [System.ComponentModel.Description("Set power state on RFE board, This Request will start the process to change power state on RFE board.\nWhen the wanted power state is reached the Event EdmService::RfePowerStateReached will be sent.")]
      [Brimeto.Types.ResponseAttribute()]
  public class RfePowerStateSet_Response : Brimeto.Types.Devices.DeviceResponse<RfePowerStateSet_Response>
  {
    #region Constructor Header

    /// <summary>
    /// Matches RfePowerStateSet_Request.Id.
    /// </summary>
    public const byte Id = 6;
    /// <summary>
    /// There are no fields to initialize.
    /// </summary>
    public RfePowerStateSet_Response() { }
    #region Overrides of DeviceResponse

    /// <summary>
    /// Idicate if the response is an Internal response
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Response Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the shared constant 6.
      get { return Id; }
    }

    /// <summary>
    /// Response Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the request.
      get { return "RfePowerStateSet"; }
    }

    /// <summary>
    /// Response interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // The common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// The payload is empty, so nothing is written.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        // Rethrows unchanged.
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Nothing to read. The method only records the parse outcome.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        #endregion
        // Always reached when the empty try completes.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail before rethrowing.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Asks for the current RFE power state with Id 7 and no arguments. The reply is
      /// RfePowerStateGet_Response.
      /// </summary>
      [System.ComponentModel.Description("Read now active power state on SRX board.")]
      [Brimeto.Types.RequestAttribute()]
  public class RfePowerStateGet_Request : Brimeto.Types.Devices.DeviceRequest<RfePowerStateGet_Request>
  {
    #region Constructor Header

    /// <summary>
    /// The same value is used by RfePowerStateGet_Response.
    /// </summary>
    public const byte Id = 7;
    /// <summary>
    /// There are no fields to initialize.
    /// </summary>
    public RfePowerStateGet_Request() { }
    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 7.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the response.
      get { return "RfePowerStateGet"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Same interface id as the rest of the file.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Nothing is written for an argument-less request.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Nothing is read. Only Parsed is updated.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        #endregion
        // Set once the empty read section has finished.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail, then rethrows.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Returns the RFE power state as one enum, encoded the same way as the state in
      /// RfePowerStateSet_Request.
      /// </summary>
      [System.ComponentModel.Description("Read now active power state on SRX board.")]
      [Brimeto.Types.ResponseAttribute()]
  public class RfePowerStateGet_Response : Brimeto.Types.Devices.DeviceResponse<RfePowerStateGet_Response>
  {
    #region Constructor Header

    /// <summary>
    /// Pairs with RfePowerStateGet_Request through the shared value 7.
    /// </summary>
    public const byte Id = 7;
    /// <summary>
    /// Backing field for State. It is written by ToBinaryStream and overwritten by
    /// ParseBinaryStream.
    /// </summary>
    RfePowerState _state;

    /// <summary>
    /// The SRX response defaults to Off, but this one defaults to Invalid. An unfilled RFE reply
    /// therefore reports Invalid rather than a power level.
    /// </summary>
    public RfePowerStateGet_Response() {    
    _state = RfePowerState.Invalid;
    
    }
    /// <summary>
    /// Lets a handler build the reply and set its state in one step.
    /// </summary>
    public RfePowerStateGet_Response(RfePowerState state) {
    this._state = state;
    }

    #region Properties



    /// <summary>
    /// Exposes the field directly, with no range or validity check.
    /// </summary>
    [System.ComponentModel.Description(null)]
    public RfePowerState State
    {
      get { return _state; }
      set { _state = value; }
    }
    #endregion

    #region Overrides of DeviceResponse

    /// <summary>
    /// Idicate if the response is an Internal response
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Response Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 7.
      get { return Id; }
    }

    /// <summary>
    /// Response Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the request.
      get { return "RfePowerStateGet"; }
    }

    /// <summary>
    /// Response interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// The single enum is the whole payload.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

               // Written through CalrivoSerializeRoot with the RfePowerState type argument, to
               // match ReadEnum<RfePowerState> in the parse below.
               Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<RfePowerState>(_state, writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads the one enum back. count plays no part.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        // Runs only if ReadEnum returns. On a throw, _state is left unchanged.
        _state = (RfePowerState) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<RfePowerState>(reader);
        #endregion
        // Set after the state has been stored.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail before the exception propagates.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Requests a FAT power-state change with Id 8. It carries only the target FatPowerState and
      /// is answered by a payload-free FatPowerStateSet_Response.
      /// </summary>
      [System.ComponentModel.Description("Set power state on FAT board, This Request will start the process to change power state on FAT board.\nWhen the wanted power state is reached the Event EdmService::FatPowerStateReached will be sent.\nThe FAT power control process will not increase power above state EdmService::FatPowerState_SeedLaser if not the\nDafne FPGA generates laser trigg pulses. This mean SRX board need to be in power state\nEdmService::SrxPowerState_FpgaRun or above.")]
      [Brimeto.Types.RequestAttribute()]
  public class FatPowerStateSet_Request : Brimeto.Types.Devices.DeviceRequest<FatPowerStateSet_Request>
  {
    #region Constructor Header

    /// <summary>
    /// Shared with FatPowerStateSet_Response.
    /// </summary>
    public const byte Id = 8;
    /// <summary>
    /// The target FAT state that is sent to the device.
    /// </summary>
    FatPowerState _state;

    /// <summary>
    /// A default-constructed request asks for FatPowerState.Off, so sending it without setting
    /// State requests Off.
    /// </summary>
    public FatPowerStateSet_Request() {    
    _state = FatPowerState.Off;
    
    }
    /// <summary>
    /// Builds a request for the given target state.
    /// </summary>
    public FatPowerStateSet_Request(FatPowerState state) {
    this._state = state;
    }

    #region Properties



    /// <summary>
    /// The value is not checked here. The ordering limits in the class Description are not enforced
    /// by this class.
    /// </summary>
    [System.ComponentModel.Description("Which power state to set on FAT board.")]
    public FatPowerState State
    {
      get { return _state; }
      set { _state = value; }
    }
    #endregion

    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 8.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the response.
      get { return "FatPowerStateSet"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Writes one enum and nothing else.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

               // Uses the same helper and type argument as the parse below, so the encoding
               // round-trips.
               Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FatPowerState>(_state, writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads the one enum back into _state.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        // If ReadEnum throws, the previous _state survives and Parsed becomes Fail.
        _state = (FatPowerState) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<FatPowerState>(reader);
        #endregion
        // Reached only after a successful read.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records failure, then rethrows.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Acknowledges FatPowerStateSet_Request and carries no data.
      /// </summary>
      [System.ComponentModel.Description("Set power state on FAT board, This Request will start the process to change power state on FAT board.\nWhen the wanted power state is reached the Event EdmService::FatPowerStateReached will be sent.\nThe FAT power control process will not increase power above state EdmService::FatPowerState_SeedLaser if not the\nDafne FPGA generates laser trigg pulses. This mean SRX board need to be in power state\nEdmService::SrxPowerState_FpgaRun or above.")]
      [Brimeto.Types.ResponseAttribute()]
  public class FatPowerStateSet_Response : Brimeto.Types.Devices.DeviceResponse<FatPowerStateSet_Response>
  {
    #region Constructor Header

    /// <summary>
    /// Matches the request's Id 8.
    /// </summary>
    public const byte Id = 8;
    /// <summary>
    /// There are no fields to initialize.
    /// </summary>
    public FatPowerStateSet_Response() { }
    #region Overrides of DeviceResponse

    /// <summary>
    /// Idicate if the response is an Internal response
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Response Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the shared constant 8.
      get { return Id; }
    }

    /// <summary>
    /// Response Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the request.
      get { return "FatPowerStateSet"; }
    }

    /// <summary>
    /// Response interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Writes nothing, because the payload is empty.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads nothing and records success unless something throws.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        #endregion
        // Always reached when the empty try completes.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail before rethrowing.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Asks for the current FAT power state with Id 9 and no arguments.
      /// </summary>
      [System.ComponentModel.Description("Read now active power state on SRX board.")]
      [Brimeto.Types.RequestAttribute()]
  public class FatPowerStateGet_Request : Brimeto.Types.Devices.DeviceRequest<FatPowerStateGet_Request>
  {
    #region Constructor Header

    /// <summary>
    /// Shared with FatPowerStateGet_Response.
    /// </summary>
    public const byte Id = 9;
    /// <summary>
    /// There are no fields to initialize.
    /// </summary>
    public FatPowerStateGet_Request() { }
    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 9.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the response.
      get { return "FatPowerStateGet"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// The payload is empty, so nothing is written.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Nothing to read. Only Parsed is updated.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        #endregion
        // Set once the empty section has finished.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail, then rethrows.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Returns the FAT power state as one enum, encoded the same way as in
      /// FatPowerStateSet_Request.
      /// </summary>
      [System.ComponentModel.Description("Read now active power state on SRX board.")]
      [Brimeto.Types.ResponseAttribute()]
  public class FatPowerStateGet_Response : Brimeto.Types.Devices.DeviceResponse<FatPowerStateGet_Response>
  {
    #region Constructor Header

    /// <summary>
    /// Pairs with FatPowerStateGet_Request through the value 9.
    /// </summary>
    public const byte Id = 9;
    /// <summary>
    /// Backing field for State. It is written by ToBinaryStream and replaced by ParseBinaryStream.
    /// </summary>
    FatPowerState _state;

    /// <summary>
    /// Defaults to Off, the same default as FatPowerStateSet_Request.
    /// </summary>
    public FatPowerStateGet_Response() {    
    _state = FatPowerState.Off;
    
    }
    /// <summary>
    /// Lets a handler build the reply and set its state in one step.
    /// </summary>
    public FatPowerStateGet_Response(FatPowerState state) {
    this._state = state;
    }

    #region Properties



    /// <summary>
    /// The getter and setter pass the field through with no checks.
    /// </summary>
    [System.ComponentModel.Description(null)]
    public FatPowerState State
    {
      get { return _state; }
      set { _state = value; }
    }
    #endregion

    #region Overrides of DeviceResponse

    /// <summary>
    /// Idicate if the response is an Internal response
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Response Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 9.
      get { return Id; }
    }

    /// <summary>
    /// Response Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the request.
      get { return "FatPowerStateGet"; }
    }

    /// <summary>
    /// Response interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// The single enum is the whole payload.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

               // The type argument FatPowerState must match the one used by ReadEnum in the parse
               // below for the value to round-trip.
               Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FatPowerState>(_state, writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads one enum and ignores count.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        // The assignment happens only if ReadEnum returns. A throw leaves _state unchanged.
        _state = (FatPowerState) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<FatPowerState>(reader);
        #endregion
        // Set after the state has been stored.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail before the exception propagates.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Starts sample collection with Id 10. It carries three TU32 arguments that are always
      /// written and read in the order start, stop, average. The class Description states the
      /// ranges, but this class does not check them before sending.
      /// </summary>
      [System.ComponentModel.Description("The SRX board need to be in power state FpgaRun or AnalogInput for this request to work (Dafne Fpga need to be up and running.)\nThe request will start a process there Edm collects raw samples from the 2Gs ADC.\nThe ADC has time for 75000 samples between two laser shots. With the arguments StartSample/StopSample can a window of\nsamples between two shots be choosen out. Allowed range for window is 1 - 74900. (Range 74901 - 75000 is not availible).\nWith the argument Average is it possible to let the Edm average samples from several laser shots for a more accurate value.\nAllowed factor of average is in the range 1 - 16384. All sample data in Dafne is avilible in two flavors, raw samples as read\nfrom ADC and high pass filterd used for pulse detection. The collected samples are delivered in event EdmService::SampleData.\nThe request will response TS_Busy if Edm is started for measurement.")]
      [Brimeto.Types.RequestAttribute()]
  public class CollectSamples_Request : Brimeto.Types.Devices.DeviceRequest<CollectSamples_Request>
  {
    #region Constructor Header

    /// <summary>
    /// Shared with CollectSamples_Response.
    /// </summary>
    public const byte Id = 10;
    /// <summary>
    /// First sample of the window. It is serialized first.
    /// </summary>
    Brimeto.Types.TU32 _startSample;
    /// <summary>
    /// Last sample of the window. It is serialized second. The StartSample-not-above-StopSample
    /// rule in the Description is not checked here.
    /// </summary>
    Brimeto.Types.TU32 _stopSample;
    /// <summary>
    /// Number of windows to average. It is serialized third. The stated range of 1 to 16384 is not
    /// checked in this class.
    /// </summary>
    Brimeto.Types.TU32 _averageFactor;

    /// <summary>
    /// Each field gets its own new TU32 with the type's default value, so no field is null on a
    /// default-constructed request.
    /// </summary>
    public CollectSamples_Request() {    
    _startSample = new Brimeto.Types.TU32();
    _stopSample = new Brimeto.Types.TU32();
    _averageFactor = new Brimeto.Types.TU32();
    
    }
    /// <summary>
    /// Stores the arguments as given. The parameter order matches the order in which they are
    /// written to the stream.
    /// </summary>
    public CollectSamples_Request(Brimeto.Types.TU32 startSample, Brimeto.Types.TU32 stopSample, Brimeto.Types.TU32 averageFactor) {
    this._startSample = startSample;
    this._stopSample = stopSample;
    this._averageFactor = averageFactor;
    }

    #region Properties



    /// <summary>
    /// The setter stores the value directly, so the relation to StopSample is left to the caller.
    /// </summary>
    [System.ComponentModel.Description("Must be less or equal to argument StopSample.")]
    public Brimeto.Types.TU32 StartSample
    {
      get { return _startSample; }
      set { _startSample = value; }
    }

    /// <summary>
    /// Like StartSample, this is stored without comparing it to the other bound.
    /// </summary>
    [System.ComponentModel.Description("Must be greater or equal to argument StartSample.")]
    public Brimeto.Types.TU32 StopSample
    {
      get { return _stopSample; }
      set { _stopSample = value; }
    }

    /// <summary>
    /// Stored unchecked. A zero value would be sent as it is.
    /// </summary>
    [System.ComponentModel.Description("Sets the number of sample windows to average before sending the result.")]
    public Brimeto.Types.TU32 AverageFactor
    {
      get { return _averageFactor; }
      set { _averageFactor = value; }
    }
    #endregion

    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 10.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the response.
      get { return "CollectSamples"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Each field is cast to DeviceValueType and writes itself, so the bytes come from TU32's own
    /// encoding rather than from BinaryWriter calls here.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      // Example: a request built as (100, 1099, 16) emits 100, then 1099, then 16. If the parse
      // read them in any other order, 1099 could land in StartSample.
      try
      {
        #region ToBinaryStream

                ((Brimeto.Types.Devices.DeviceValueType)_startSample).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)_stopSample).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)_averageFactor).ToBinaryStream(writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        // Rethrows unchanged. Any fields already written stay in the writer's stream.
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads the three TU32 values in the same order that ToBinaryStream writes them. count is not
    /// used.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

                // Each UnPack assigns its field through an out parameter. If a later UnPack
                // throws, the fields read before it already hold the new values, even though
                // Parsed ends as Fail.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out _startSample);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out _stopSample);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out _averageFactor);
        #endregion
        // Reached only after all three values have been read.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail, then rethrows. The fields may be partly updated at this point.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Answers CollectSamples_Request with Id 10. It has no payload, so the collected samples are
      /// not carried in this message.
      /// </summary>
      [System.ComponentModel.Description("The SRX board need to be in power state FpgaRun or AnalogInput for this request to work (Dafne Fpga need to be up and running.)\nThe request will start a process there Edm collects raw samples from the 2Gs ADC.\nThe ADC has time for 75000 samples between two laser shots. With the arguments StartSample/StopSample can a window of\nsamples between two shots be choosen out. Allowed range for window is 1 - 74900. (Range 74901 - 75000 is not availible).\nWith the argument Average is it possible to let the Edm average samples from several laser shots for a more accurate value.\nAllowed factor of average is in the range 1 - 16384. All sample data in Dafne is avilible in two flavors, raw samples as read\nfrom ADC and high pass filterd used for pulse detection. The collected samples are delivered in event EdmService::SampleData.\nThe request will response TS_Busy if Edm is started for measurement.")]
      [Brimeto.Types.ResponseAttribute()]
  public class CollectSamples_Response : Brimeto.Types.Devices.DeviceResponse<CollectSamples_Response>
  {
    #region Constructor Header

    /// <summary>
    /// Matches the request's Id 10.
    /// </summary>
    public const byte Id = 10;
    /// <summary>
    /// There are no fields to initialize.
    /// </summary>
    public CollectSamples_Response() { }
    #region Overrides of DeviceResponse

    /// <summary>
    /// Idicate if the response is an Internal response
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Response Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the shared constant 10.
      get { return Id; }
    }

    /// <summary>
    /// Response Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the request.
      get { return "CollectSamples"; }
    }

    /// <summary>
    /// Response interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Writes nothing, because the payload is empty.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads nothing and records the outcome.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        #endregion
        // Always reached when the empty try completes.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail before rethrowing.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Sets the FAT pre-pump power with Id 11. Its only payload is one TU32, Power. The
      /// state-range conditions in the Description are not checked by this class.
      /// </summary>
      [System.ComponentModel.Description("Set wanted power for pre-pump on FAT board.\nFAT board need to be in power states range EdmService::FatPowerState_I2c to EdmService::FatPowerState_SeedLaser to \nallow this request.\nIf the pump is running the risk is high that laser security functionallity will hit in and put the board in power state\nEdmService::FatPowerState_SeedLaser anyway. If the EEProm isn't powered there is a risk FW haven't been able to get\ndefault settings and will write over your settings when it get access to EEProm. As soon as FAT board power has reaches\nstate EdmService::FatPowerState_I2c or above once FW has read the default settings.")]
      [Brimeto.Types.RequestAttribute()]
  public class FatPrePumpPowerSet_Request : Brimeto.Types.Devices.DeviceRequest<FatPrePumpPowerSet_Request>
  {
    #region Constructor Header

    /// <summary>
    /// Shared with FatPrePumpPowerSet_Response.
    /// </summary>
    public const byte Id = 11;
    /// <summary>
    /// Wanted pre-pump power. It is sent as given, with no range check here.
    /// </summary>
    Brimeto.Types.TU32 _power;

    /// <summary>
    /// A default-constructed request holds TU32's default value, and that is what would be sent if
    /// Power is never set.
    /// </summary>
    public FatPrePumpPowerSet_Request() {    
    _power = new Brimeto.Types.TU32();
    
    }
    /// <summary>
    /// Builds a request for the given power value.
    /// </summary>
    public FatPrePumpPowerSet_Request(Brimeto.Types.TU32 power) {
    this._power = power;
    }

    #region Properties



    /// <summary>
    /// The setter replaces the field directly.
    /// </summary>
    [System.ComponentModel.Description("Set wanted power (mW) for pre pump")]
    public Brimeto.Types.TU32 Power
    {
      get { return _power; }
      set { _power = value; }
    }
    #endregion

    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 11.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the response.
      get { return "FatPrePumpPowerSet"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Writes the single TU32 through its DeviceValueType encoding.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      // The one value is the whole payload, so the encoded size is that of a single TU32.
      try
      {
        #region ToBinaryStream

                ((Brimeto.Types.Devices.DeviceValueType)_power).ToBinaryStream(writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        // Rethrows unchanged.
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads back the single TU32 that ToBinaryStream writes.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

                // If UnPack throws, Parsed ends as Fail.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out _power);
        #endregion
        // Set after the value has been read.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail, then rethrows.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Acknowledges FatPrePumpPowerSet_Request and carries no data.
      /// </summary>
      [System.ComponentModel.Description("Set wanted power for pre-pump on FAT board.\nFAT board need to be in power states range EdmService::FatPowerState_I2c to EdmService::FatPowerState_SeedLaser to \nallow this request.\nIf the pump is running the risk is high that laser security functionallity will hit in and put the board in power state\nEdmService::FatPowerState_SeedLaser anyway. If the EEProm isn't powered there is a risk FW haven't been able to get\ndefault settings and will write over your settings when it get access to EEProm. As soon as FAT board power has reaches\nstate EdmService::FatPowerState_I2c or above once FW has read the default settings.")]
      [Brimeto.Types.ResponseAttribute()]
  public class FatPrePumpPowerSet_Response : Brimeto.Types.Devices.DeviceResponse<FatPrePumpPowerSet_Response>
  {
    #region Constructor Header

    /// <summary>
    /// Matches the request's Id 11.
    /// </summary>
    public const byte Id = 11;
    /// <summary>
    /// There are no fields to initialize.
    /// </summary>
    public FatPrePumpPowerSet_Response() { }
    #region Overrides of DeviceResponse

    /// <summary>
    /// Idicate if the response is an Internal response
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Response Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the shared constant 11.
      get { return Id; }
    }

    /// <summary>
    /// Response Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // Same name as the request.
      get { return "FatPrePumpPowerSet"; }
    }

    /// <summary>
    /// Response interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Writes nothing, because the payload is empty.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      try
      {
        #region ToBinaryStream

        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads nothing and records success unless something throws.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

        #endregion
        // Always reached when the empty try completes.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail before rethrowing.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

      /// <summary>
      /// Sets the FAT boost-pump power. Its payload layout is the same as
      /// FatPrePumpPowerSet_Request, one TU32, so only Id 12 and the name separate the two
      /// messages.
      /// </summary>
      [System.ComponentModel.Description("Set wanted power for boost-pump on FAT board.\nFAT board need to be in power states range EdmService::FatPowerState_I2c to EdmService::FatPowerState_PreAmplifier to \nallow this request.\nIf the pump is running the risk is high that laser security functionallity will hit in and put the board in power state\nEdmService::FatPowerState_SeedLaser. If the EEProm isn't powered there is a risk FW haven't been able to get\ndefault settings and will write over your settings when it get access to EEProm. As soon as FAT board power has reaches\nstate EdmService::FatPowerState_I2c or above once FW has read the default settings.")]
      [Brimeto.Types.RequestAttribute()]
  public class FatBoostPumpPowerSet_Request : Brimeto.Types.Devices.DeviceRequest<FatBoostPumpPowerSet_Request>
  {
    #region Constructor Header

    /// <summary>
    /// Distinct from the pre-pump request's 11. Reusing 11 would make the two messages
    /// indistinguishable by Func_Id.
    /// </summary>
    public const byte Id = 12;
    /// <summary>
    /// Wanted boost-pump power. It is sent as given, with no range check in this class.
    /// </summary>
    Brimeto.Types.TU32 _power;

    /// <summary>
    /// A default-constructed request holds TU32's default value.
    /// </summary>
    public FatBoostPumpPowerSet_Request() {    
    _power = new Brimeto.Types.TU32();
    
    }
    /// <summary>
    /// Builds a request for the given power value.
    /// </summary>
    public FatBoostPumpPowerSet_Request(Brimeto.Types.TU32 power) {
    this._power = power;
    }

    #region Properties



    /// <summary>
    /// The setter stores the value directly.
    /// </summary>
    [System.ComponentModel.Description("Set wanted power (mW) for boost pump")]
    public Brimeto.Types.TU32 Power
    {
      get { return _power; }
      set { _power = value; }
    }
    #endregion

    #region Overrides of DeviceRequest

    /// <summary>
    /// Idicate if the request is an Internal request
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsInternal
    {
      // Always false.
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Request Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_Id
    {
      // Returns the constant 12.
      get { return Id; }
    }

    /// <summary>
    /// Request Name
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string Func_Name
    {
      // The name differs from the pre-pump request even though the payload is identical.
      get { return "FatBoostPumpPowerSet"; }
    }

    /// <summary>
    /// Request interface Id
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Common interface id.
      get {return 44;}
    }

    /// <summary>
    /// Hidden from property grids. The getter returns zero.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override Brimeto.Types.TU16 DefaultTimeOut
    {
      get { return (Brimeto.Types.TU16) 0; }
    }

    #endregion
    #endregion


    #region BinaryConvertion

    /// <summary>
    /// Writes the single TU32 through DeviceValueType, in the same way as the pre-pump request.
    /// </summary>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
      // One value makes up the entire payload.
      try
      {
        #region ToBinaryStream

                ((Brimeto.Types.Devices.DeviceValueType)_power).ToBinaryStream(writer);
        #endregion
      }
      #region Classic catch

      catch (Exception)
      {
        // Rethrows unchanged.
        throw;
      }

      #endregion
    }

    /// <summary>
    /// Reads back the one TU32 and ignores count.
    /// </summary>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
      try
      {
        #region ParseBinaryStream

                // The field is assigned through out. A throw here leads to Parsed being set to
                // Fail.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out _power);
        #endregion
        // Set after the value has been read.
        Parsed = Brimeto.Types.ParsedStatus.Success;
      }
      #region Classic catch

      catch (Exception)
      {
        // Records Fail, then rethrows.
        Parsed = Brimeto.Types.ParsedStatus.Fail;
        throw;
      }

      #endregion
    }

    #endregion
  }

  #endregion Requests
}
