/*
 * Defines request and response message pairs for four functions on interface 47: DmaAllocStats
 * (41), PoolStats (42), ProcessSignals (43) and OneWireReadCache (44). In each pair the request
 * and the response return the same Func_Id and Func_InterfaceId, and each Func_Id equals that
 * class's Id constant. Only the ProcessSignals request carries a payload; the other three requests
 * write and read nothing. Every ToBinaryStream writes fields in declared order, and the matching
 * ParseBinaryStream reads them back in that same order through Globals.UnPack before setting
 * Parsed to Done. Any exception sets ParseError and is rethrown.
 */
namespace Brimeto.Sally.Mx35Test
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Request with no fields for function 41; its counterpart DmaAllocStats_Response returns the
    /// same Id and interface numbers, so the two can be matched.
    /// </summary>
    [Brimeto.Types.RequestAttribute()]
    public class DmaAllocStats_Request : Brimeto.Types.Devices.DeviceRequest<DmaAllocStats_Request>
    {
      #region Protocol
      /// <summary>Id = 41.
      /// </summary>
      public const byte Id = 41;
      /// <summary>
      /// No params
      /// </summary>
      public DmaAllocStats_Request()
      {
      }
      #endregion
      #region Properties

      #region IRequest
      /// <summary>
      /// The DefaultValue(false) attribute matches the returned value, so a property grid shows
      /// IsInternal as unchanged from its default.
      /// </summary>
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      /// <summary>
      /// Hidden from property grids by Browsable(false); hard-coded separately from the Id
      /// constant, so changing one without the other makes them disagree.
      /// </summary>
      [Browsable(false)]
      public override byte Func_Id { get { return 41; } }

      [Browsable(false)]
      public override string Func_Name { get { return "DmaAllocStats"; } }

      /// <summary>
      /// Interface 47 is shared by all eight classes in this namespace; a request and its response
      /// must return the same value.
      /// </summary>
      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      /// <summary>
      /// Every request and response in this namespace returns the same zero here.
      /// </summary>
      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      /// <summary>
      /// Writes no bytes because the request has no fields; the catch only rethrows, so the caller
      /// sees the original exception and stack trace.
      /// </summary>
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
        }
        catch (Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Consumes nothing from the reader and ignores count, marking the empty body as fully
      /// parsed.
      /// </summary>
      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          // Parsed is set to ParseError before the rethrow, so a caller that catches the exception
          // can still see that parsing did not finish.
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Response for function 41, holding two DmaAllocStatsDesc values: the latest statistics and
    /// the difference since the previous call.
    /// </summary>
    [Brimeto.Types.ResponseAttribute()]
    public class DmaAllocStats_Response : Brimeto.Types.Devices.DeviceResponse<DmaAllocStats_Response>
    {
      #region Protocol
      /// <summary>Id = 41.
      /// </summary>
      public const byte Id = 41;
      private DmaAllocStatsDesc latest;
      private DmaAllocStatsDesc sinceLast;
      /// <summary>
      /// No params
      /// </summary>
      public DmaAllocStats_Response()
      {
        // Gives both fields an instance, because ToBinaryStream calls into latest and sinceLast
        // without checking them first.
        latest = new DmaAllocStatsDesc();
        sinceLast = new DmaAllocStatsDesc();
      }
      
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public DmaAllocStats_Response(DmaAllocStatsDesc latest,DmaAllocStatsDesc sinceLast)
      {
        // Stores the arguments as given, with no checks on them.
        this.latest = latest;
        this.sinceLast = sinceLast;
      }

      /// <summary>
      /// Latest read of DmaAlloc statistics.
      /// </summary>
      [Description("Latest read of DmaAlloc statistics.")]
      public DmaAllocStatsDesc Latest
      {
        get { return latest; }
		    set { latest = value; }
      }

      /// <summary>
      /// Diffrence in statistics since latest call with this request.
      /// </summary>
      [Description("Diffrence in statistics since latest call with this request.")]
      public DmaAllocStatsDesc SinceLast
      {
        get { return sinceLast; }
		    set { sinceLast = value; }
      }
      #endregion
      #region Properties

      #region IResponse
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override byte Func_Id { get { return 41; } }

      [Browsable(false)]
      public override string Func_Name { get { return "DmaAllocStats"; } }

      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // Wire order is latest then sinceLast; ParseBinaryStream reads in the same order, and
          // swapping either side would swap the two snapshots on the receiving end.
          latest.ToBinaryStream(writer);
          sinceLast.ToBinaryStream(writer);
        }
        catch (Exception)
        {
          throw;
        }
      }

      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          // UnPack takes the field as an out argument, so by language rule it must assign it,
          // replacing the instance built by the constructor.
          Brimeto.Types.Globals.UnPack<DmaAllocStatsDesc>(reader, out latest);
          Brimeto.Types.Globals.UnPack<DmaAllocStatsDesc>(reader, out sinceLast);
          // Reached only after both reads succeed, so a partly read body is never marked Done.
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Request with no fields for function 42; pairs with PoolStats_Response through the shared Id
    /// and interface number.
    /// </summary>
    [Brimeto.Types.RequestAttribute()]
    public class PoolStats_Request : Brimeto.Types.Devices.DeviceRequest<PoolStats_Request>
    {
      #region Protocol
      /// <summary>Id = 42.
      /// </summary>
      public const byte Id = 42;
      /// <summary>
      /// No params
      /// </summary>
      public PoolStats_Request()
      {
      }
      #endregion
      #region Properties

      #region IRequest
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override byte Func_Id { get { return 42; } }

      [Browsable(false)]
      public override string Func_Name { get { return "PoolStats"; } }

      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
        }
        catch (Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Like the other requests without fields, nothing is read and count is not used.
      /// </summary>
      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Response for function 42: a total of used signal pool buffers, its difference since the
    /// previous call, and the processes whose owned signal count changed.
    /// </summary>
    [Brimeto.Types.ResponseAttribute()]
    public class PoolStats_Response : Brimeto.Types.Devices.DeviceResponse<PoolStats_Response>
    {
      #region Protocol
      /// <summary>Id = 42.
      /// </summary>
      public const byte Id = 42;
      private Brimeto.Types.TS32 latest;
      private Brimeto.Types.TS32 sinceLast;
      /// <summary>
      /// Kept as a TArray, while the ProcChanged property exposes it as OseProcInfo[]; the getter
      /// and setter depend on conversions between the two types in both directions.
      /// </summary>
      private Brimeto.Types.TArray<OseProcInfo> procChanged;
      /// <summary>
      /// No params
      /// </summary>
      public PoolStats_Response()
      {
        latest = new Brimeto.Types.TS32();
        sinceLast = new Brimeto.Types.TS32();
        // Starts as an empty TArray so a freshly built response can be serialized without setting
        // ProcChanged.
        procChanged = new Brimeto.Types.TArray<OseProcInfo>();
      }
      
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public PoolStats_Response(Brimeto.Types.TS32 latest,Brimeto.Types.TS32 sinceLast,Brimeto.Types.TArray<OseProcInfo> procChanged)
      {
        this.latest = latest;
        this.sinceLast = sinceLast;
        this.procChanged = procChanged;
      }

      /// <summary>
      /// Total number of used signal pool buffers in latest call.
      /// </summary>
      [Description("Total number of used signal pool buffers in latest call.")]
      public Brimeto.Types.TS32 Latest
      {
        get { return latest; }
		    set { latest = value; }
      }

      /// <summary>
      /// Diffrence in total used signal pool buffers since last call of this request.
      /// </summary>
      [Description("Diffrence in total used signal pool buffers since last call of this request.")]
      public Brimeto.Types.TS32 SinceLast
      {
        get { return sinceLast; }
		    set { sinceLast = value; }
      }

      /// <summary>
      /// A list with processes that changed number of owned signals since last call of this request.
      /// </summary>
      [Description("A list with processes that changed number of owned signals since last call of this request.")]
      public OseProcInfo[] ProcChanged
      {
        // Returns the stored TArray converted to an array; the setter converts an assigned array
        // back into a TArray.
        get { return procChanged; }
		    set { procChanged = value; }
      }
      #endregion
      #region Properties

      #region IResponse
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override byte Func_Id { get { return 42; } }

      [Browsable(false)]
      public override string Func_Name { get { return "PoolStats"; } }

      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // Wire order is latest, sinceLast, procChanged; ParseBinaryStream must keep this order,
          // and the array comes last so its elements end the body.
          latest.ToBinaryStream(writer);
          sinceLast.ToBinaryStream(writer);
          procChanged.ToBinaryStream(writer);
        }
        catch (Exception)
        {
          throw;
        }
      }

      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TS32>(reader, out latest);
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TS32>(reader, out sinceLast);
          // The array is unpacked last; TArray's own format decides how many OseProcInfo elements
          // are read.
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<OseProcInfo>>(reader, out procChanged);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// The only request in this namespace that carries a payload: a TU32 process id.
    /// </summary>
    [Brimeto.Types.RequestAttribute()]
    public class ProcessSignals_Request : Brimeto.Types.Devices.DeviceRequest<ProcessSignals_Request>
    {
      #region Protocol
      /// <summary>Id = 43.
      /// </summary>
      public const byte Id = 43;
      private Brimeto.Types.TU32 pid;
      /// <summary>
      /// No params
      /// </summary>
      public ProcessSignals_Request()
      {
        // A new TU32 is used until a pid is set, so the request can be serialized straight after
        // construction.
        pid = new Brimeto.Types.TU32();
      }
      
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public ProcessSignals_Request(Brimeto.Types.TU32 pid)
      {
        this.pid = pid;
      }

      /// <summary>
      /// Process id of the process to list signal buffers for.
      /// </summary>
      [Description("Process id of the process to list signal buffers for.")]
      public Brimeto.Types.TU32 Pid
      {
        get { return pid; }
		    set { pid = value; }
      }
      #endregion
      #region Properties

      #region IRequest
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override byte Func_Id { get { return 43; } }

      [Browsable(false)]
      public override string Func_Name { get { return "ProcessSignals"; } }

      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // The pid makes up the whole request body.
          pid.ToBinaryStream(writer);
        }
        catch (Exception)
        {
          throw;
        }
      }

      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          // Read back as the same TU32 type it was written with, so both sides agree on its size.
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out pid);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Response for function 43: the signal entries owned by the process named in the request.
    /// </summary>
    [Brimeto.Types.ResponseAttribute()]
    public class ProcessSignals_Response : Brimeto.Types.Devices.DeviceResponse<ProcessSignals_Response>
    {
      #region Protocol
      /// <summary>Id = 43.
      /// </summary>
      public const byte Id = 43;
      /// <summary>
      /// Stored as TArray&lt;OseSignalInfo&gt; but exposed through SignalList as OseSignalInfo[].
      /// </summary>
      private Brimeto.Types.TArray<OseSignalInfo> signalList;
      /// <summary>
      /// No params
      /// </summary>
      public ProcessSignals_Response()
      {
        signalList = new Brimeto.Types.TArray<OseSignalInfo>();
      }
      
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public ProcessSignals_Response(Brimeto.Types.TArray<OseSignalInfo> signalList)
      {
        this.signalList = signalList;
      }

      /// <summary>
      /// A list with signal information for the signals owned by process.
      /// </summary>
      [Description("A list with signal information for the signals owned by process.")]
      public OseSignalInfo[] SignalList
      {
        get { return signalList; }
		    set { signalList = value; }
      }
      #endregion
      #region Properties

      #region IResponse
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override byte Func_Id { get { return 43; } }

      [Browsable(false)]
      public override string Func_Name { get { return "ProcessSignals"; } }

      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // The signal list is the whole response body.
          signalList.ToBinaryStream(writer);
        }
        catch (Exception)
        {
          throw;
        }
      }

      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          // Replaces the empty list from the default constructor with the entries read from the
          // stream.
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<OseSignalInfo>>(reader, out signalList);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Request with no fields for function 44, paired with OneWireReadCache_Response.
    /// </summary>
    [Brimeto.Types.RequestAttribute()]
    public class OneWireReadCache_Request : Brimeto.Types.Devices.DeviceRequest<OneWireReadCache_Request>
    {
      #region Protocol
      /// <summary>Id = 44.
      /// </summary>
      public const byte Id = 44;
      /// <summary>
      /// No params
      /// </summary>
      public OneWireReadCache_Request()
      {
      }
      #endregion
      #region Properties

      #region IRequest
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override byte Func_Id { get { return 44; } }

      [Browsable(false)]
      public override string Func_Name { get { return "OneWireReadCache"; } }

      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
        }
        catch (Exception)
        {
          throw;
        }
      }

      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
    
    /// <summary>
    /// Response for function 44, whose body is a single OneWireData array.
    /// </summary>
    [Brimeto.Types.ResponseAttribute()]
    public class OneWireReadCache_Response : Brimeto.Types.Devices.DeviceResponse<OneWireReadCache_Response>
    {
      #region Protocol
      /// <summary>Id = 44.
      /// </summary>
      public const byte Id = 44;
      private Brimeto.Types.TArray<OneWireData> data;
      /// <summary>
      /// No params
      /// </summary>
      public OneWireReadCache_Response()
      {
        data = new Brimeto.Types.TArray<OneWireData>();
      }
      
      
      /// <summary>
      /// Define all fields
      /// </summary>
      public OneWireReadCache_Response(Brimeto.Types.TArray<OneWireData> data)
      {
        this.data = data;
      }

      /// <summary>
      /// The empty Description gives Data no help text in a property grid, unlike the other
      /// described properties in this namespace.
      /// </summary>
      [Description("")]
      public OneWireData[] Data
      {
        get { return data; }
		    set { data = value; }
      }
      #endregion
      #region Properties

      #region IResponse
      [DefaultValue(false)]
      public override bool IsInternal { get { return false; } }

      [Browsable(false)]
      public override byte Func_Id { get { return 44; } }

      [Browsable(false)]
      public override string Func_Name { get { return "OneWireReadCache"; } }

      [Browsable(false)]
      public override byte Func_InterfaceId { get { return 47; } }

      [Browsable(false)]
      public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

      #endregion

      #endregion Properties

    #region Serialization
      public override void ToBinaryStream(System.IO.BinaryWriter writer)
      {
        try
        {
          // The data array is the whole body; ParseBinaryStream reads it back as the same TArray
          // type.
          data.ToBinaryStream(writer);
        }
        catch (Exception)
        {
          throw;
        }
      }

      public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
      {
        try
        {
          // On failure the field may keep its previous contents or an incomplete value, depending
          // on UnPack; Parsed is set to ParseError either way.
          Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<OneWireData>>(reader, out data);
          Parsed = Brimeto.Types.ParsedStatus.Done;
        }
        catch (Exception)
        {
          Parsed = Brimeto.Types.ParsedStatus.ParseError;
          throw;
        }
      }
      #endregion Serialization
    }
}
