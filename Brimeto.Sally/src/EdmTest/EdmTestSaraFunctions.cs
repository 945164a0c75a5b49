using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Function to set table size of data to be executed by DAC following EDM trigg pulse.
    /// </summary>
    [Request()]
    public class SetSaraTableSize_Request : DeviceRequest<SetSaraTableSize_Request>
    {
        /// <summary>
        /// Unique Id number of Request.
        /// </summary>
        public const byte Id = 31;

        private RfeFpgaDac dac;
        private TU16 size;

#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraTableSize_Request() :
            base()
        {
            // A request built with the default constructor addresses Fpga0 and carries a default
            // TU16 size. Those are the values that go out if the caller sets nothing else.
            dac = RfeFpgaDac.Fpga0;
            size = new TU16();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="dac">Select which DAC to work on</param>
        /// <param name="size">Set how memory shall be interpreted by Sara according to table size. Number of values in every table, table length.</param>
        public SetSaraTableSize_Request(RfeFpgaDac dac, TU16 size)
            : base()
        {
            // The values are stored as passed and are not range-checked; what the DAC accepts is
            // decided on the device side.
            this.dac = dac;
            this.size = size;
        }
#endregion

        /// <summary>
        /// Select which DAC to work on
        /// </summary>
        [Description("")]
        public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }

        /// <summary>
        /// Set how memory shall be interpreted by Sara according to table size. Number of values in every table, table length.
        /// </summary>
        [Description("Set how memory shall be interpreted by Sara according to table size. Number of values in every table, table length.")]
        public TU16 Size
        {
            get { return size; }
            set { size = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the request originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // There is no setter, so every instance reports false whatever the caller does.
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must stay equal to the Id constant and to the Func_Id of
            // SetSaraTableSize_Response. A request and its response share the number 31 within
            // interface 21, and changing only one side breaks the pairing.
            get { return 31; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            // The same name is used by the request and the response of this function. It is the
            // class name without the _Request or _Response suffix.
            get { return "SetSaraTableSize"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Every request and response in this file reports interface 21. Within this file, the
            // function number alone tells the functions apart.
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Every function in this file reports zero here. According to the property
            // documentation, a layer above the PC layer may use its own time-out instead.
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The body goes out as the DAC selector followed by the table size, and
                // ParseBinaryStream reads them back in the same order. Adding, removing or
                // reordering a field on one side only shifts every later value, so both methods
                // have to change together.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
                ((DeviceValueType)size).ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                // A bare throw keeps the original stack trace. Unlike parsing, a failed write
                // leaves Parsed untouched.
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // The count argument is not used here. The number of bytes consumed is set by the
            // field types alone.
            try
            {
                // If a read fails partway, dac may already hold the new value while size keeps its
                // previous one. Only Parsed, set to Error in the catch below, tells the caller
                // that the fields no longer belong together.
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                Globals.UnPack(reader, out size);
                // Set only after every field has been read, so Complete means the whole body was
                // consumed in the expected order.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // The object is marked before the exception is rethrown, so a caller that catches
                // it can still see that this instance holds partly parsed data.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set table size of data to be executed by DAC following EDM trigg pulse.
    /// </summary>
    [Response()]
    public class SetSaraTableSize_Response : DeviceResponse<SetSaraTableSize_Response>
    {
        /// <summary>
        /// Unique Id number of Response.
        /// </summary>
        public const byte Id = 31;

        private SaraFpgaStatus status;

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraTableSize_Response()
            : base()
        {
            // The status is created here so that a response built with the default constructor can
            // be serialised without setting Status first.
            status = new SaraFpgaStatus();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="status">Status returned by the FPGA.</param>
        public SetSaraTableSize_Response(SaraFpgaStatus status)
            : base()
        {
            this.status = status;
        }
        #endregion

        /// <summary>
        /// Status returned by the FPGA.
        /// </summary>
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the response originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must match SetSaraTableSize_Request.Func_Id and the Id constant above. The
            // response is tied to its request by the same number.
            get { return 31; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraTableSize"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The response body is only the status. It carries no DAC selector, so the
                // response does not say which DAC it answers.
                status.ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The out argument overwrites the field outright, so any Status assigned before
                // parsing is discarded.
                Globals.UnPack(reader, out status);
                // This is reached only when the status has been read completely.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // The status is marked as an error before rethrowing, so callers can tell a failed
                // parse from one that never ran.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set mode DAC will work according to.
    /// </summary>
    [Request()]
    public class SetSaraMode_Request : DeviceRequest<SetSaraMode_Request>
    {
        /// <summary>
        /// Unique Id number of Request.
        /// </summary>
        public const byte Id = 32;

        private RfeFpgaDac dac;
        private RfeFpgaDacMode mode;

#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraMode_Request() :
            base()
        {
            dac = RfeFpgaDac.Fpga0;
            // Ac is documented as the normal working mode, so a request built without arguments
            // selects the normal mode rather than a test mode.
            mode = RfeFpgaDacMode.Ac;
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="dac">Select which DAC to work on</param>
        /// <param name="mode">Set working mode for Sara. [Ac] mode is normal working mode, the rest are test and verification modes.</param>
        public SetSaraMode_Request(RfeFpgaDac dac, RfeFpgaDacMode mode)
            : base()
        {
            this.dac = dac;
            this.mode = mode;
        }
#endregion

        /// <summary>
        /// Select which DAC to work on
        /// </summary>
        [Description("")]
        public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }

        /// <summary>
        /// Set working mode for Sara. [Ac] mode is normal working mode, the rest are test and verification modes.
        /// </summary>
        [Description("Set working mode for Sara. [Ac] mode is normal working mode, the rest are test and verification modes.")]
        public RfeFpgaDacMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the request originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This is shared with SetSaraMode_Response and must equal the Id constant 32.
            get { return 32; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraMode"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Both values are written through the enum helper, the DAC selector first and the
                // mode second. This matches the read order in ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(mode, writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                // The mode is read after the DAC selector. Reading in the other order would put
                // the selector's value into mode.
                mode = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set mode DAC will work according to.
    /// </summary>
    [Response()]
    public class SetSaraMode_Response : DeviceResponse<SetSaraMode_Response>
    {
        /// <summary>
        /// Unique Id number of Response.
        /// </summary>
        public const byte Id = 32;

        private SaraFpgaStatus status;

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraMode_Response()
            : base()
        {
            status = new SaraFpgaStatus();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="status">Status returned by the FPGA.</param>
        public SetSaraMode_Response(SaraFpgaStatus status)
            : base()
        {
            this.status = status;
        }
        #endregion

        /// <summary>
        /// Status returned by the FPGA.
        /// </summary>
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the response originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must match SetSaraMode_Request.Func_Id so that the response pairs with its
            // request.
            get { return 32; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraMode"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the status is sent back. The mode that was set is not echoed.
                status.ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Any Status assigned earlier is replaced by the value read here.
                Globals.UnPack(reader, out status);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to start or stop data flow to DAC.
    /// </summary>
    [Request()]
    public class SetSaraDacEnable_Request : DeviceRequest<SetSaraDacEnable_Request>
    {
        /// <summary>
        /// Unique Id number of Request.
        /// </summary>
        public const byte Id = 33;

        private RfeFpgaDac dac;
        private TBool enable;

#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraDacEnable_Request() :
            base()
        {
            dac = RfeFpgaDac.Fpga0;
            // Until a value is given, the default TBool is what gets sent. Use the constructor
            // that takes enable to choose run or stop explicitly.
            enable = new TBool();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="dac">Select which DAC to work on</param>
        /// <param name="enable">Enable run mode for given DAC.</param>
        public SetSaraDacEnable_Request(RfeFpgaDac dac, TBool enable)
            : base()
        {
            this.dac = dac;
            this.enable = enable;
        }
#endregion

        /// <summary>
        /// Select which DAC to work on
        /// </summary>
        [Description("")]
        public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }

        /// <summary>
        /// Enable run mode for given DAC.
        /// </summary>
        [Description("Enable run mode for given DAC.")]
        public TBool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the request originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This is shared with SetSaraDacEnable_Response and must equal the Id constant 33.
            get { return 33; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraDacEnable"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The DAC selector is written first, then the enable flag through the TBool's own
                // serialiser. ParseBinaryStream expects exactly this order.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
                ((DeviceValueType)enable).ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                // The enable flag follows the selector. If it cannot be read, dac has already
                // changed while enable keeps its old value.
                Globals.UnPack(reader, out enable);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to start or stop data flow to DAC.
    /// </summary>
    [Response()]
    public class SetSaraDacEnable_Response : DeviceResponse<SetSaraDacEnable_Response>
    {
        /// <summary>
        /// Unique Id number of Response.
        /// </summary>
        public const byte Id = 33;

        private SaraFpgaStatus status;

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraDacEnable_Response()
            : base()
        {
            status = new SaraFpgaStatus();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="status">Status returned by the FPGA.</param>
        public SetSaraDacEnable_Response(SaraFpgaStatus status)
            : base()
        {
            this.status = status;
        }
        #endregion

        /// <summary>
        /// Status returned by the FPGA.
        /// </summary>
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the response originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must match SetSaraDacEnable_Request.Func_Id.
            get { return 33; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraDacEnable"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The response carries only the status. The enable state that was requested is not
                // sent back.
                status.ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out status);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set signal offset from DAC trigg.
    /// </summary>
    [Request()]
    public class SetSaraDacTriggOffset_Request : DeviceRequest<SetSaraDacTriggOffset_Request>
    {
        /// <summary>
        /// Unique Id number of Request.
        /// </summary>
        public const byte Id = 34;

        private TU16 offset;

#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraDacTriggOffset_Request() :
            base()
        {
            // A default-built request sends the default TU16 offset.
            offset = new TU16();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="offset">Set Offset time from DAC trigg pulse to start of first value written to DAC.
        /// Unit is (ns), but resolution are in 10ns. E.g. 155 will be rounded to 160ns</param>
        public SetSaraDacTriggOffset_Request(TU16 offset)
            : base()
        {
            // The offset is stored and sent unchanged. The rounding to 10 ns steps described for
            // this value, where 155 ns becomes 160 ns, is not done by this class.
            this.offset = offset;
        }
#endregion

        /// <summary>
        /// Set Offset time from DAC trigg pulse to start of first value written to DAC.
        /// Unit is (ns), but resolution are in 10ns. E.g. 155 will be rounded to 160ns
        /// </summary>
        [Description("Set Offset time from DAC trigg pulse to start of first value written to DAC.\nUnit is (ns), but resolution are in 10ns. E.g. 155 will be rounded to 160ns")]
        public TU16 Offset
        {
            get { return offset; }
            set { offset = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the request originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This is shared with SetSaraDacTriggOffset_Response and must equal the Id constant
            // 34.
            get { return 34; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraDacTriggOffset"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // This message carries only the offset and no DAC selector, so the value is written on
            // its own. ParseBinaryStream reads exactly this one field back.
            try
            {
                ((DeviceValueType)offset).ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Offset is the only field, so a failed read leaves the previous offset in place
                // and marks the object as an error.
                Globals.UnPack(reader, out offset);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set signal offset from DAC trigg.
    /// </summary>
    [Response()]
    public class SetSaraDacTriggOffset_Response : DeviceResponse<SetSaraDacTriggOffset_Response>
    {
        /// <summary>
        /// Unique Id number of Response.
        /// </summary>
        public const byte Id = 34;

        private SaraFpgaStatus status;

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraDacTriggOffset_Response()
            : base()
        {
            status = new SaraFpgaStatus();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="status">Status returned by the FPGA.</param>
        public SetSaraDacTriggOffset_Response(SaraFpgaStatus status)
            : base()
        {
            this.status = status;
        }
        #endregion

        /// <summary>
        /// Status returned by the FPGA.
        /// </summary>
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the response originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must match SetSaraDacTriggOffset_Request.Func_Id.
            get { return 34; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraDacTriggOffset"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the status is written. The offset that was applied is not echoed.
                status.ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out status);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set fixed ADC value for Fixed DAC mode or start and end product for other DAC modes.
    /// </summary>
    [Request()]
    public class SetSaraFixStartEnd_Request : DeviceRequest<SetSaraFixStartEnd_Request>
    {
        /// <summary>
        /// Unique Id number of Request.
        /// </summary>
        public const byte Id = 35;

        private RfeFpgaDac dac;
        private TU16 fixStart;
        private TU16 end;

#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraFixStartEnd_Request() :
            base()
        {
            // A default-built request addresses Fpga0, and both fixStart and end start as default
            // TU16 values.
            dac = RfeFpgaDac.Fpga0;
            fixStart = new TU16();
            end = new TU16();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="dac">Select which DAC to work on</param>
        /// <param name="fixStart">A field use for two settings. In [Fixed] mode this is the fixed value written to given DAC.
        /// In the modes [Triangle], [Increase] and [Square] this value is the start value for a cycle.
        /// Obs, [FixStart] less or equal to [End].</param>
        /// <param name="end">In the modes "Triangle", "Increase" and "Square" this value is the end value for a cycle.</param>
        public SetSaraFixStartEnd_Request(RfeFpgaDac dac, TU16 fixStart, TU16 end)
            : base()
        {
            this.dac = dac;
            // The documented rule that FixStart is less than or equal to End is not checked here.
            // For example, fixStart 500 with end 200 is stored and sent exactly as given, so the
            // caller must keep the order.
            this.fixStart = fixStart;
            this.end = end;
        }
#endregion

        /// <summary>
        /// Select which DAC to work on
        /// </summary>
        [Description("")]
        public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }

        /// <summary>
        /// A field use for two settings. In [Fixed] mode this is the fixed value written to given DAC.
        /// In the modes [Triangle], [Increase] and [Square] this value is the start value for a cycle.
        /// Obs, [FixStart] less or equal to [End].
        /// </summary>
        [Description("A field use for two settings. In [Fixed] mode this is the fixed value written to given DAC.\nIn the modes [Triangle], [Increase] and [Square] this value is the start value for a cycle.\nObs, [FixStart] less or equal to [End].")]
        public TU16 FixStart
        {
            get { return fixStart; }
            set { fixStart = value; }
        }

        /// <summary>
        /// In the modes "Triangle", "Increase" and "Square" this value is the end value for a cycle.
        /// </summary>
        [Description("In the modes \"Triangle\", \"Increase\" and \"Square\" this value is the end value for a cycle.")]
        public TU16 End
        {
            get { return end; }
            set { end = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the request originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This is shared with SetSaraFixStartEnd_Response and must equal the Id constant 35.
            get { return 35; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraFixStartEnd"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The wire order is dac, then fixStart, then end. If the two TU16 fields were
                // swapped on only one side, parsing would still succeed but start and end would
                // silently trade places, so this method and ParseBinaryStream must always change
                // together.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
                ((DeviceValueType)fixStart).ToBinaryStream(writer);
                ((DeviceValueType)end).ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                // Start is read before end to mirror the write order. Both are plain TU16 values,
                // so nothing in the bytes shows which one is which.
                Globals.UnPack(reader, out fixStart);
                Globals.UnPack(reader, out end);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set fixed ADC value for Fixed DAC mode or start and end product for other DAC modes.
    /// </summary>
    [Response()]
    public class SetSaraFixStartEnd_Response : DeviceResponse<SetSaraFixStartEnd_Response>
    {
        /// <summary>
        /// Unique Id number of Response.
        /// </summary>
        public const byte Id = 35;

        private SaraFpgaStatus status;

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraFixStartEnd_Response()
            : base()
        {
            status = new SaraFpgaStatus();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="status">Status returned by the FPGA.</param>
        public SetSaraFixStartEnd_Response(SaraFpgaStatus status)
            : base()
        {
            this.status = status;
        }
        #endregion

        /// <summary>
        /// Status returned by the FPGA.
        /// </summary>
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the response originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must match SetSaraFixStartEnd_Request.Func_Id.
            get { return 35; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraFixStartEnd"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The response carries only the status, not the values that were set.
                status.ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out status);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set number of tables that shall be run for every trigg pulse.
    /// </summary>
    [Request()]
    public class SetSaraNumberOfTables_Request : DeviceRequest<SetSaraNumberOfTables_Request>
    {
        /// <summary>
        /// Unique Id number of Request.
        /// </summary>
        public const byte Id = 36;

        private RfeFpgaDac dac;
        private TU16 tables;

#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraNumberOfTables_Request() :
            base()
        {
            dac = RfeFpgaDac.Fpga0;
            tables = new TU16();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="dac">Select which DAC to work on</param>
        /// <param name="tables">Set how memory shall be interpreted by Sara according to number of tables. This is the number of tables Sara will roll out before
        /// starting over again with the first table.</param>
        public SetSaraNumberOfTables_Request(RfeFpgaDac dac, TU16 tables)
            : base()
        {
            this.dac = dac;
            // The count is not checked against the table size or any memory limit. It is sent as
            // given, and zero is passed through as well.
            this.tables = tables;
        }
#endregion

        /// <summary>
        /// Select which DAC to work on
        /// </summary>
        [Description("")]
        public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }

        /// <summary>
        /// Set how memory shall be interpreted by Sara according to number of tables. This is the number of tables Sara will roll out before
        /// starting over again with the first table.
        /// </summary>
        [Description("Set how memory shall be interpreted by Sara according to number of tables. This is the number of tables Sara will roll out before\nstarting over again with the first table.")]
        public TU16 Tables
        {
            get { return tables; }
            set { tables = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the request originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This is shared with SetSaraNumberOfTables_Response and must equal the Id constant
            // 36.
            get { return 36; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraNumberOfTables"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The DAC selector is written first, then the table count, matching the read order
                // in ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
                ((DeviceValueType)tables).ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                // The table count is read after the selector. A failure here leaves dac updated
                // and tables unchanged.
                Globals.UnPack(reader, out tables);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set number of tables that shall be run for every trigg pulse.
    /// </summary>
    [Response()]
    public class SetSaraNumberOfTables_Response : DeviceResponse<SetSaraNumberOfTables_Response>
    {
        /// <summary>
        /// Unique Id number of Response.
        /// </summary>
        public const byte Id = 36;

        private SaraFpgaStatus status;

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraNumberOfTables_Response()
            : base()
        {
            status = new SaraFpgaStatus();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="status">Status returned by the FPGA.</param>
        public SetSaraNumberOfTables_Response(SaraFpgaStatus status)
            : base()
        {
            this.status = status;
        }
        #endregion

        /// <summary>
        /// Status returned by the FPGA.
        /// </summary>
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the response originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must match SetSaraNumberOfTables_Request.Func_Id.
            get { return 36; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraNumberOfTables"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the status is written back.
                status.ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out status);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set DAC start point in memory table. 0 for Fpga0 and 2 (second index position) for Fpga1.
    /// </summary>
    [Request()]
    public class SetSaraSingleTableIndex_Request : DeviceRequest<SetSaraSingleTableIndex_Request>
    {
        /// <summary>
        /// Unique Id number of Request.
        /// </summary>
        public const byte Id = 37;

        private RfeFpgaDac dac;
        private TU16 index;

#region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraSingleTableIndex_Request() :
            base()
        {
            dac = RfeFpgaDac.Fpga0;
            // A default-built request addresses Fpga0 and carries a default TU16 index.
            index = new TU16();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="dac">Select which DAC to work on</param>
        /// <param name="index">Chose which of the loaded table shall be run during \"single\" mode.
        /// Obs, this is a index. Index 0 gives the first table.</param>
        public SetSaraSingleTableIndex_Request(RfeFpgaDac dac, TU16 index)
            : base()
        {
            this.dac = dac;
            // The index is zero-based, so index 0 selects the first loaded table. Nothing here
            // checks it against the table count set with SetSaraNumberOfTables.
            this.index = index;
        }
#endregion

        /// <summary>
        /// Select which DAC to work on
        /// </summary>
        [Description("")]
        public RfeFpgaDac Dac
        {
            get { return dac; }
            set { dac = value; }
        }

        /// <summary>
        /// Chose which of the loaded table shall be run during \"single\" mode.
        /// Obs, this is a index. Index 0 gives the first table.
        /// </summary>
        [Description("Chose which of the loaded table shall be run during \\\"single\\\" mode.\nObs, this is a index. Index 0 gives the first table.")]
        public TU16 Index
        {
            get { return index; }
            set { index = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the request originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This is shared with SetSaraSingleTableIndex_Response and must equal the Id constant
            // 37.
            get { return 37; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraSingleTableIndex"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The DAC selector is written first, then the table index, matching the read order
                // in ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDac>(dac, writer);
                ((DeviceValueType)index).ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                dac = (RfeFpgaDac)CalrivoSerializeRoot.ReadEnum<RfeFpgaDac>(reader);
                // The index is read after the selector. A failure here leaves dac updated and
                // index unchanged.
                Globals.UnPack(reader, out index);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Function to set DAC start point in memory table. 0 for Fpga0 and 2 (second index position) for Fpga1.
    /// </summary>
    [Response()]
    public class SetSaraSingleTableIndex_Response : DeviceResponse<SetSaraSingleTableIndex_Response>
    {
        /// <summary>
        /// Unique Id number of Response.
        /// </summary>
        public const byte Id = 37;

        private SaraFpgaStatus status;

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetSaraSingleTableIndex_Response()
            : base()
        {
            status = new SaraFpgaStatus();
        }
        /// <summary>
        /// Constructor specifying each field.
        /// </summary>
        /// <param name="status">Status returned by the FPGA.</param>
        public SetSaraSingleTableIndex_Response(SaraFpgaStatus status)
            : base()
        {
            this.status = status;
        }
        #endregion

        /// <summary>
        /// Status returned by the FPGA.
        /// </summary>
        [Description("")]
        public SaraFpgaStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Defines, in general, whether the response originates from the scanner itself,
        /// or from a remote unit (false). Essentially, this is to detect communication
        /// errors. Default value is false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique ID number of request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // This must match SetSaraSingleTableIndex_Request.Func_Id.
            get { return 37; }
        }

        /// <summary>
        /// Name of the request.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "SetSaraSingleTableIndex"; }
        }

        /// <summary>
        /// The ID number corresponding to the Interface from
        /// which this function originates in its definition file.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// Information about the default time-out, as defined in the definition file.
        /// The object itself can in devicelayers above a PC-layer define a different 
        /// time-out.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }

        #region Methods
        /// <summary>
        /// Writes formatted binary data into a stream, using a
        /// BinaryWriter. This is the serialising function.
        /// </summary>
        /// <param name="writer">Binary writer object.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the status is written. The index that was selected is not echoed.
                status.ToBinaryStream(writer);            
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses data from an incoming data feed (stream). This is the deserialising
        /// function.
        /// </summary>
        /// <param name="reader">Binary reader object.</param>
        /// <param name="count">Data count (not used).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Any Status assigned earlier is replaced by the value read here.
                Globals.UnPack(reader, out status);
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // The object is marked as an error before the exception leaves, as in every other
                // parse in this file.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
        #endregion
    }
}
