namespace Brimeto.Sally.EdmTest
{
  using System;
  using System.IO;

  using Brimeto.Types;
  using Brimeto.Types.Devices;
  
  using Brimeto.Sally.Edm;

  using System.ComponentModel;

  /// <summary>
  /// ReadFpgaDebugButtons_Response.<br />
  /// Returns the latest debug button actions of EDM students debug boards.<br />
  /// 
  /// </summary>
  [Response]
  public class ReadFpgaDebugButtons_Response : DeviceResponse<ReadFpgaDebugButtons_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 154;

    #region private members

    private DebugButtonAction button0Level;
    private DebugButtonAction button1Level;
    private DebugButtonAction button2Level;
    private DebugButtonAction button3Level;


    #endregion private members


    /// <summary>
    /// ReadFpgaDebugButtons_Response
    /// </summary>
    public ReadFpgaDebugButtons_Response()
    {
      this.button0Level = default(DebugButtonAction);
      this.button1Level = default(DebugButtonAction);
      this.button2Level = default(DebugButtonAction);
      this.button3Level = default(DebugButtonAction);
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public ReadFpgaDebugButtons_Response (
      DebugButtonAction button0Level,
      DebugButtonAction button1Level,
      DebugButtonAction button2Level,
      DebugButtonAction button3Level

    )
      : this()
    {
      this.button0Level = button0Level;
      this.button1Level = button1Level;
      this.button2Level = button2Level;
      this.button3Level = button3Level;

    }
    #region Response Properties
    ///<summary>
    ///Button0Level<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public DebugButtonAction Button0Level
    {
      get { return this.button0Level; }
      set { this.button0Level = value; }
    }
    ///<summary>
    ///Button1Level<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public DebugButtonAction Button1Level
    {
      get { return this.button1Level; }
      set { this.button1Level = value; }
    }
    ///<summary>
    ///Button2Level<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public DebugButtonAction Button2Level
    {
      get { return this.button2Level; }
      set { this.button2Level = value; }
    }
    ///<summary>
    ///Button3Level<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public DebugButtonAction Button3Level
    {
      get { return this.button3Level; }
      set { this.button3Level = value; }
    }
    #endregion Response Properties


    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      // Must match the Id constant above and the request of the same name; the request and reply
      // are paired by this value.
      get { return 154; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "ReadFpgaDebugButtons"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      // Every message in this file uses interface 21, so the pair (21, function id) is what
      // identifies a message.
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      // Zero here means no default timeout is supplied for use without a link layer.
      get { return 0x0; }
    }
    #endregion Response common properties


    #region private Serialization methods

    /// <summary>
    /// Writes the reply body only; the function and interface ids come from Func_Id and
    /// Func_InterfaceId, not from this stream.
    /// </summary>
    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        // The four buttons are written in the same order ParseBinaryStream reads them; changing
        // the order on one side shifts every button on the other.
        CalrivoSerializeRoot.WriteEnum<DebugButtonAction> (this.button0Level, writer);
        CalrivoSerializeRoot.WriteEnum<DebugButtonAction> (this.button1Level, writer);
        CalrivoSerializeRoot.WriteEnum<DebugButtonAction> (this.button2Level, writer);
        CalrivoSerializeRoot.WriteEnum<DebugButtonAction> (this.button3Level, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    /// <summary>
    /// The count argument is not consulted; the field sizes alone decide how many bytes are
    /// consumed.
    /// </summary>
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // Fields are read in the fixed order 0..3 with no length prefix, so a reply shorter than
        // four enum values throws here and Parsed becomes Fail before rethrowing.
        this.button0Level = (DebugButtonAction) CalrivoSerializeRoot.ReadEnum<DebugButtonAction>(reader);
        this.button1Level = (DebugButtonAction) CalrivoSerializeRoot.ReadEnum<DebugButtonAction>(reader);
        this.button2Level = (DebugButtonAction) CalrivoSerializeRoot.ReadEnum<DebugButtonAction>(reader);
        this.button3Level = (DebugButtonAction) CalrivoSerializeRoot.ReadEnum<DebugButtonAction>(reader);

        // Parsed is set to Good only after every field has been read, so a partly read message
        // never reports Good.
        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        // The failure status is recorded before the exception is rethrown, so a caller that
        // catches it can still inspect Parsed.
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// FpgaDebugButtonAction_Request.<br />
  /// To set data in students debug board.<br />
  /// 
  /// </summary>
  [Request]
  public class FpgaDebugButtonAction_Request : DeviceRequest<FpgaDebugButtonAction_Request>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 155;

    #region private members

    private FpgaDebugButton button;
    private DebugButtonAction action;


    #endregion private members


    /// <summary>
    /// FpgaDebugButtonAction_Request
    /// </summary>
    public FpgaDebugButtonAction_Request()
    {
      this.button = default(FpgaDebugButton);
      this.action = default(DebugButtonAction);
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public FpgaDebugButtonAction_Request (
      FpgaDebugButton button,
      DebugButtonAction action

    )
      : this()
    {
      this.button = button;
      this.action = action;

    }
    #region Request Properties
    ///<summary>
    ///Button<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public FpgaDebugButton Button
    {
      get { return this.button; }
      set { this.button = value; }
    }
    ///<summary>
    ///Action<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public DebugButtonAction Action
    {
      get { return this.action; }
      set { this.action = value; }
    }
    #endregion Request Properties


    #region Request common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      // Shares id 155 with FpgaDebugButtonAction_Response; both must change together.
      get { return 155; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "FpgaDebugButtonAction"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceRequest is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Request common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        // Button is written before Action; the board side and ParseBinaryStream both depend on
        // this order.
        CalrivoSerializeRoot.WriteEnum<FpgaDebugButton> (this.button, writer);
        CalrivoSerializeRoot.WriteEnum<DebugButtonAction> (this.action, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // Reads in the same order as ToBinaryStream writes, Button then Action.
        this.button = (FpgaDebugButton) CalrivoSerializeRoot.ReadEnum<FpgaDebugButton>(reader);
        this.action = (DebugButtonAction) CalrivoSerializeRoot.ReadEnum<DebugButtonAction>(reader);

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// FpgaDebugButtonAction_Response.<br />
  /// To set data in students debug board.<br />
  /// 
  /// </summary>
  [Response]
  public class FpgaDebugButtonAction_Response : DeviceResponse<FpgaDebugButtonAction_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 155;

    /// <summary>
    /// FpgaDebugButtonAction_Response
    /// </summary>
    public FpgaDebugButtonAction_Response()
    {
    }

    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 155; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "FpgaDebugButtonAction"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Response common properties


    #region private Serialization methods

    /// <summary>
    /// The acknowledgement has no body, so nothing is written and nothing is read beyond marking it
    /// Good.
    /// </summary>
    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {

        // An empty reply always parses as Good, since no bytes are read.
        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// A list with values to add/change in the deflection compensation for prism facet.<br />
  /// It's an octagon prism that need 20 compensation values per facet, which given us a table of 8*20=160 values.<br />
  /// Since it shall be necessary to a add/change any value in the table the input to the request shall be par<br />
  /// of numbers with address/data. Addres range will of cource be 0 -159.<br />
  /// 
  /// </summary>
  [Request]
[Description("A list with values to add/change in the deflection compensation for prism facet.\nIt's an octagon prism that need 20 compensation values per facet, which given us a table of 8*20=160 values.\nSince it shall be necessary to a add/change any value in the table the input to the request shall be par\nof numbers with address/data. Addres range will of cource be 0 -159.")]
  public class SetDeflectionCompTable_Request : DeviceRequest<SetDeflectionCompTable_Request>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 156;

    #region private members

    /// <summary>
    /// Each entry is an address/data pair; per the class description the addresses cover 0 to 159
    /// (8 facets times 20 values), and entries may be given in any order and number.
    /// </summary>
    private TArray<AdrData> values;


    #endregion private members


    /// <summary>
    /// SetDeflectionCompTable_Request
    /// </summary>
    public SetDeflectionCompTable_Request()
    {
      // Starts as an empty list, so a request sent without setting Values carries zero pairs.
      this.values = new TArray<AdrData>();
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public SetDeflectionCompTable_Request (
      TArray<AdrData> values

    )
      : this()
    {
      // The passed array is stored as given, so a null argument replaces the empty default and
      // ToBinaryStream would then fail.
      this.values = values;

    }
    #region Request Properties
    ///<summary>
    ///Values<br />
    ///Par of numbers address/data to add/change in deflection compensation table used by SRX-board FPGA.<br />
    ///</summary>
[Description(@"Par of numbers address/data to add/change in deflection compensation table used by SRX-board FPGA.")]
    public AdrData[] Values
    {
      // Converts between the wire array type and a plain array so the property can be edited as an
      // ordinary array.
      get { return (AdrData[]) this.values; }
      set { this.values = (TArray<AdrData>) value; }
    }
    #endregion Request Properties


    #region Request common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      // Shares id 156 with SetDeflectionCompTable_Response.
      get { return 156; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetDeflectionCompTable"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceRequest is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Request common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        // The array writes its own element count ahead of its entries, which is how the receiver
        // knows how many pairs follow.
        values.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // Replaces the whole list with what is read; the element count comes from the stream, not
        // from the count argument.
        Globals.UnPack<TArray<AdrData>>(reader, out values);

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// A list with values to add/change in the deflection compensation for prism facet.<br />
  /// It's an octagon prism that need 20 compensation values per facet, which given us a table of 8*20=160 values.<br />
  /// Since it shall be necessary to a add/change any value in the table the input to the request shall be par<br />
  /// of numbers with address/data. Addres range will of cource be 0 -159.<br />
  /// 
  /// </summary>
  [Response]
[Description("A list with values to add/change in the deflection compensation for prism facet.\nIt's an octagon prism that need 20 compensation values per facet, which given us a table of 8*20=160 values.\nSince it shall be necessary to a add/change any value in the table the input to the request shall be par\nof numbers with address/data. Addres range will of cource be 0 -159.")]
  public class SetDeflectionCompTable_Response : DeviceResponse<SetDeflectionCompTable_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 156;

    /// <summary>
    /// SetDeflectionCompTable_Response
    /// </summary>
    public SetDeflectionCompTable_Response()
    {
    }

    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 156; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetDeflectionCompTable"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Response common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// Receive the table with deflection compensation values current stored in EDM.<br />
  /// 
  /// </summary>
  [Request]
[Description(@"Receive the table with deflection compensation values current stored in EDM.")]
  public class GetDeflectionCompTable_Request : DeviceRequest<GetDeflectionCompTable_Request>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 157;

    /// <summary>
    /// GetDeflectionCompTable_Request
    /// </summary>
    public GetDeflectionCompTable_Request()
    {
    }

    #region Request common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 157; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetDeflectionCompTable"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceRequest is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Request common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// Receive the table with deflection compensation values current stored in EDM.<br />
  /// 
  /// </summary>
  [Response]
[Description(@"Receive the table with deflection compensation values current stored in EDM.")]
  public class GetDeflectionCompTable_Response : DeviceResponse<GetDeflectionCompTable_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 157;

    #region private members

    /// <summary>
    /// Holds the whole table as read back; the entry for facet f (1..8) and position i (0..19) is
    /// at index (f - 1) * 20 + i, e.g. facet 3, position 5 is at 45.
    /// </summary>
    private TArray<TU32> deflTable;


    #endregion private members


    /// <summary>
    /// GetDeflectionCompTable_Response
    /// </summary>
    public GetDeflectionCompTable_Response()
    {
      // Empty until a reply is parsed, so DeflTable has length zero on a freshly built response.
      this.deflTable = new TArray<TU32>();
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public GetDeflectionCompTable_Response (
      TArray<TU32> deflTable

    )
      : this()
    {
      this.deflTable = deflTable;

    }
    #region Response Properties
    ///<summary>
    ///DeflTable<br />
    ///The table with deflection values for the moment loaded in EDM. The table has 20 values stored for every facet in the octagon<br />
    ///prism, 8*20=160 values. The 20 first values are for facet1, the following 20 are for facet 2 and so on.<br />
    ///</summary>
[Description("The table with deflection values for the moment loaded in EDM. The table has 20 values stored for every facet in the octagon\nprism, 8*20=160 values. The 20 first values are for facet1, the following 20 are for facet 2 and so on.")]
    public TU32[] DeflTable
    {
      get { return (TU32[]) this.deflTable; }
      set { this.deflTable = (TArray<TU32>) value; }
    }
    #endregion Response Properties


    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 157; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetDeflectionCompTable"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Response common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        // Writes the length then the values, matching the format UnPack reads.
        deflTable.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // The length is taken from the stream, so a table of other than 160 entries still parses
        // as Good.
        Globals.UnPack<TArray<TU32>>(reader, out deflTable);

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// The interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0<br />
  /// 
  /// </summary>
  [Request]
[Description(@"The interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0")]
  public class SetFpgaInterleaveLevel_Request : DeviceRequest<SetFpgaInterleaveLevel_Request>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 158;

    #region private members

    private InterleaveLevel interleaveLevel;


    #endregion private members


    /// <summary>
    /// SetFpgaInterleaveLevel_Request
    /// </summary>
    public SetFpgaInterleaveLevel_Request()
    {
      this.interleaveLevel = default(InterleaveLevel);
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public SetFpgaInterleaveLevel_Request (
      InterleaveLevel interleaveLevel

    )
      : this()
    {
      this.interleaveLevel = interleaveLevel;

    }
    #region Request Properties
    ///<summary>
    ///InterleaveLevel<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public InterleaveLevel InterleaveLevel
    {
      get { return this.interleaveLevel; }
      set { this.interleaveLevel = value; }
    }
    #endregion Request Properties


    #region Request common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 158; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetFpgaInterleaveLevel"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceRequest is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      // This pair carries a default timeout of 1, where the other messages in this file use 0.
      get { return 0x1; }
    }
    #endregion Request common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        // A single enum value is the entire body; it selects the compensation table and the T0
        // start offset in the FPGA.
        CalrivoSerializeRoot.WriteEnum<InterleaveLevel> (this.interleaveLevel, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // Only one enum is read, so any trailing bytes are left unread in the stream.
        this.interleaveLevel = (InterleaveLevel) CalrivoSerializeRoot.ReadEnum<InterleaveLevel>(reader);

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// The interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0<br />
  /// 
  /// </summary>
  [Response]
[Description(@"The interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0")]
  public class SetFpgaInterleaveLevel_Response : DeviceResponse<SetFpgaInterleaveLevel_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 158;

    /// <summary>
    /// SetFpgaInterleaveLevel_Response
    /// </summary>
    public SetFpgaInterleaveLevel_Response()
    {
    }

    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 158; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetFpgaInterleaveLevel"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      // Matches the request's timeout of 1 so both halves of the pair agree.
      get { return 0x1; }
    }
    #endregion Response common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// Returns the latest set interleavelevel in FPGA.<br />
  /// The interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0<br />
  /// 
  /// </summary>
  [Request]
[Description("Returns the latest set interleavelevel in FPGA.\nThe interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0")]
  public class GetFpgaInterleaveLevel_Request : DeviceRequest<GetFpgaInterleaveLevel_Request>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 159;

    /// <summary>
    /// GetFpgaInterleaveLevel_Request
    /// </summary>
    public GetFpgaInterleaveLevel_Request()
    {
    }

    #region Request common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      // Id 159 reads back the level set with id 158; the two must stay distinct.
      get { return 159; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetFpgaInterleaveLevel"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceRequest is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Request common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// Returns the latest set interleavelevel in FPGA.<br />
  /// The interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0<br />
  /// 
  /// </summary>
  [Response]
[Description("Returns the latest set interleavelevel in FPGA.\nThe interleave level set which deflection compensation table the FPGA will use and also adds an start time offset to T0")]
  public class GetFpgaInterleaveLevel_Response : DeviceResponse<GetFpgaInterleaveLevel_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 159;

    #region private members

    private InterleaveLevel interleaveLevel;


    #endregion private members


    /// <summary>
    /// GetFpgaInterleaveLevel_Response
    /// </summary>
    public GetFpgaInterleaveLevel_Response()
    {
      this.interleaveLevel = default(InterleaveLevel);
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public GetFpgaInterleaveLevel_Response (
      InterleaveLevel interleaveLevel

    )
      : this()
    {
      this.interleaveLevel = interleaveLevel;

    }
    #region Response Properties
    ///<summary>
    ///InterleaveLevel<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public InterleaveLevel InterleaveLevel
    {
      get { return this.interleaveLevel; }
      set { this.interleaveLevel = value; }
    }
    #endregion Response Properties


    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 159; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetFpgaInterleaveLevel"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Response common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        CalrivoSerializeRoot.WriteEnum<InterleaveLevel> (this.interleaveLevel, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // The value read back is cast to InterleaveLevel without a range check, so a level unknown
        // to this enum is kept as its raw number.
        this.interleaveLevel = (InterleaveLevel) CalrivoSerializeRoot.ReadEnum<InterleaveLevel>(reader);

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// SetPulseBlockWindow_Request.<br />
  /// 
  /// </summary>
  [Request]
  public class SetPulseBlockWindow_Request : DeviceRequest<SetPulseBlockWindow_Request>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 160;

    #region private members

    /// <summary>
    /// Start and stop are unsigned 32-bit values written as given; no ordering between them is
    /// enforced here.
    /// </summary>
    private TU32 start;
    private TU32 stop;


    #endregion private members


    /// <summary>
    /// SetPulseBlockWindow_Request
    /// </summary>
    public SetPulseBlockWindow_Request()
    {
      // A new TU32 gives zero for both bounds until they are set.
      this.start = new TU32();
      this.stop = new TU32();
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public SetPulseBlockWindow_Request (
      TU32 start,
      TU32 stop

    )
      : this()
    {
      this.start = start;
      this.stop = stop;

    }
    #region Request Properties
    ///<summary>
    ///Start<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public TU32 Start
    {
      get { return this.start; }
      set { this.start = value; }
    }
    ///<summary>
    ///Stop<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public TU32 Stop
    {
      get { return this.stop; }
      set { this.stop = value; }
    }
    #endregion Request Properties


    #region Request common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      // Id 160 sets the window and id 161 reads it; both request and reply share each id.
      get { return 160; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetPulseBlockWindow"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceRequest is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Request common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        ((DeviceValueType) start).ToBinaryStream(writer);
        ((DeviceValueType) stop).ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // Start must be read before Stop to match the write order in ToBinaryStream.
        Globals.UnPack<TU32>(reader, out start);
        Globals.UnPack<TU32>(reader, out stop);

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// SetPulseBlockWindow_Response.<br />
  /// 
  /// </summary>
  [Response]
  public class SetPulseBlockWindow_Response : DeviceResponse<SetPulseBlockWindow_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 160;

    /// <summary>
    /// SetPulseBlockWindow_Response
    /// </summary>
    public SetPulseBlockWindow_Response()
    {
    }

    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 160; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetPulseBlockWindow"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Response common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// GetPulseBlockWindow_Request.<br />
  /// 
  /// </summary>
  [Request]
  public class GetPulseBlockWindow_Request : DeviceRequest<GetPulseBlockWindow_Request>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 161;

    /// <summary>
    /// GetPulseBlockWindow_Request
    /// </summary>
    public GetPulseBlockWindow_Request()
    {
    }

    #region Request common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 161; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetPulseBlockWindow"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceRequest is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Request common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


  /// <summary>
  /// GetPulseBlockWindow_Response.<br />
  /// 
  /// </summary>
  [Response]
  public class GetPulseBlockWindow_Response : DeviceResponse<GetPulseBlockWindow_Response>
  {      
    /// <summary>
    /// ID to be used in sally
    /// </summary>
    public const byte Id = 161;

    #region private members

    private TU32 start;
    private TU32 stop;


    #endregion private members


    /// <summary>
    /// GetPulseBlockWindow_Response
    /// </summary>
    public GetPulseBlockWindow_Response()
    {
      // Both bounds stay zero if no reply has been parsed.
      this.start = new TU32();
      this.stop = new TU32();
    }

    /// <summary>
    /// This constructor is set up so that all the response data can be
    /// initialized in one call.
    /// This constructor only sets members that are not function parameters, and so
    /// therefore relies on the default constructor to achieve its functionality.
    /// </summary>
    public GetPulseBlockWindow_Response (
      TU32 start,
      TU32 stop

    )
      : this()
    {
      this.start = start;
      this.stop = stop;

    }
    #region Response Properties
    ///<summary>
    ///Start<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public TU32 Start
    {
      get { return this.start; }
      set { this.start = value; }
    }
    ///<summary>
    ///Stop<br />
    ///UI_element_comment<br />
    ///</summary>
[Description(@"UI_element_comment")]
    public TU32 Stop
    {
      get { return this.stop; }
      set { this.stop = value; }
    }
    #endregion Response Properties


    #region Response common properties
    /// <summary>
    /// IsInternal
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// Func_Id
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return 161; }
    }

    /// <summary>
    /// Func_Name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "GetPulseBlockWindow"; }
    }

    /// <summary>
    /// Func_InterfaceId
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 21; }
    }

    /// <summary>
    /// Default timeout value if DeviceResponse is used without LinkLayer.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return 0x0; }
    }
    #endregion Response common properties


    #region private Serialization methods

    public override void ToBinaryStream (BinaryWriter writer)
    {
      try
      {
        ((DeviceValueType) start).ToBinaryStream(writer);
        ((DeviceValueType) stop).ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
    public override void ParseBinaryStream (BinaryReader reader, int count)
    {
      try
      {
        // Read in the same Start then Stop order that the set request writes.
        Globals.UnPack<TU32>(reader, out start);
        Globals.UnPack<TU32>(reader, out stop);

        this.Parsed = ParsedStatus.Good;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Fail;
        throw;
      }
    }
    #endregion private Serialization methods

  }


}
