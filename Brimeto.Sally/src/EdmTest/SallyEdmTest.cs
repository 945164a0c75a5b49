/*
 * Defines the binary request and response messages for a set of device functions that all report
 * interface id 21. Each class carries a one-byte function id, a function name and a default
 * timeout through overridden base properties. A caller fills a message's parameter properties and
 * calls ToBinaryStream, which writes them in a fixed order. The receiving side calls
 * ParseBinaryStream, which reads them back in that same order and then sets Parsed. A request and
 * its response share the same Id constant and Func_Name, and messages with no parameters write and
 * read no bytes yet still set Parsed to OK.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using Brimeto.Sally.Edm;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Request for the GetSaraFpgaVersion function; it has no parameters, so its serialized body is
	/// empty, and the result fields live in GetSaraFpgaVersion_Response.
	/// </summary>
	[Request]
	public class GetSaraFpgaVersion_Request : DeviceRequest<GetSaraFpgaVersion_Request>
	{
        /// <summary>
        /// Function id 0x36, the same value as GetSaraFpgaVersion_Response.Id; Func_Id returns this
        /// constant, so changing it here without changing the response would give the pair
        /// different ids.
        /// </summary>
        public const Byte Id = 0x36;

        public GetSaraFpgaVersion_Request() { }


        /// <summary>
        /// Returns false unconditionally; the DefaultValue(false) attribute matches that value, so
        /// a PropertyGrid shows the property as unchanged and designer serialization skips it.
        /// </summary>
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        /// <summary>
        /// Browsable(false) keeps these identity properties out of a PropertyGrid, leaving only the
        /// message parameters visible there.
        /// </summary>
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetSaraFpgaVersion"; } }

        /// <summary>
        /// Interface id 21 is returned by every request and response class in this file, which
        /// places all of these functions on one interface.
        /// </summary>
        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// Timeout of 0; the double cast goes from the literal to UInt16 and then through a
        /// conversion that TU16 must define from UInt16.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }

        /// <summary>
        /// With no parameters nothing is written and the writer is left where it was; the catch
        /// only rethrows with the original stack trace, so it does not change behaviour.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads no bytes from reader and marks the object as parsed; the catch sets
        /// UnexpectedParsingError before rethrowing, so a caller that catches the exception can
        /// still see from Parsed that this object did not parse.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Response to GetSaraFpgaVersion carrying two TStringA values, Version and LinkTime,
	/// serialized in that order.
	/// </summary>
	[Response]
	public class GetSaraFpgaVersion_Response : DeviceResponse<GetSaraFpgaVersion_Response>
	{
        public const Byte Id = 0x36;
    
        /// <summary>
        /// Creates empty TStringA instances so ToBinaryStream can run on a freshly constructed
        /// response instead of throwing NullReferenceException on a null field.
        /// </summary>
        public GetSaraFpgaVersion_Response(){ this.version = new TStringA();this.linkTime = new TStringA();}
		/// <summary>
		/// Stores the given references as they are; passing null for either one makes a later
		/// ToBinaryStream throw NullReferenceException, which the catch rethrows.
		/// </summary>
		public GetSaraFpgaVersion_Response(TStringA version, TStringA linkTime){ this.version = version;this.linkTime = linkTime;}

		#region Internal constants and variables for Parameters

		#region Version
		[Description(null)]
		public TStringA Version
		{
			get { return version; }
			set { version = value; }
		}
		/// <summary>
		/// Kept as a plain field behind the property because ParseBinaryStream passes it as an out
		/// argument to Globals.UnPack, and C# does not allow properties as out arguments.
		/// </summary>
		private TStringA version;
		#endregion


		#region LinkTime
		[Description(null)]
		public TStringA LinkTime
		{
			get { return linkTime; }
			set { linkTime = value; }
		}
		/// <summary>
		/// Also passed by out to Globals.UnPack, for the same reason as the version field.
		/// </summary>
		private TStringA linkTime;
		#endregion


		#endregion

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetSaraFpgaVersion"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }
            
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Version is written before LinkTime; ParseBinaryStream reads them in the same
                // order, so reordering one side without the other swaps the two strings.
                version.ToBinaryStream(writer);
                linkTime.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {

                // The out argument makes UnPack assign a new value to the field, replacing
                // whatever the constructor or setter put there; the overload is chosen at compile
                // time from the field's TStringA type.
                Globals.UnPack(reader, out version);
                Globals.UnPack(reader, out linkTime);


                // Reached only when both reads returned normally; an exception from either UnPack
                // skips this line and goes to the catch.
                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Request for SetBaPowerForRefPeak with three parameters, a MeasureMode followed by the TS32
	/// values WantedBaPower and ExpectedRefPeak.
	/// </summary>
	[Request]
	public class SetBaPowerForRefPeak_Request : DeviceRequest<SetBaPowerForRefPeak_Request>
	{
        public const Byte Id = 0x37;
        /// <summary>
        /// Defaults to MeasureMode.Prism and fresh TS32 instances so the request can be serialized
        /// without setting any property first.
        /// </summary>
        public SetBaPowerForRefPeak_Request()
        {
            this.measureMode = MeasureMode.Prism;
            this.wantedBaPower = new TS32();
            this.expectedRefPeak = new TS32();
        }
		/// <summary>
		/// Parameter order matches the order in which ToBinaryStream writes and ParseBinaryStream
		/// reads the values.
		/// </summary>
		public SetBaPowerForRefPeak_Request(MeasureMode measureMode, TS32 wantedBaPower, TS32 expectedRefPeak)
        {
            this.measureMode = measureMode;
            this.wantedBaPower = wantedBaPower;
            this.expectedRefPeak = expectedRefPeak;
        }

		#region Internal constants and variables for Parameters

		#region MeasureMode
		[Description(null)]
		public MeasureMode MeasureMode
		{
			get { return measureMode; }
			set { measureMode = value; }
		}
		/// <summary>
		/// Written through CalrivoSerializeRoot.WriteEnum rather than a ToBinaryStream method, so
		/// its encoding is whatever that helper produces for MeasureMode.
		/// </summary>
		private MeasureMode measureMode;
		#endregion


		#region WantedBaPower
		[Description(null)]
		public TS32 WantedBaPower
		{
			get { return wantedBaPower; }
			set { wantedBaPower = value; }
		}
		private TS32 wantedBaPower;
		#endregion


		#region ExpectedRefPeak
		[Description(null)]
		public TS32 ExpectedRefPeak
		{
			get { return expectedRefPeak; }
			set { expectedRefPeak = value; }
		}
		private TS32 expectedRefPeak;
		#endregion


		#endregion

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "SetBaPowerForRefPeak"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the enum first, then WantedBaPower, then ExpectedRefPeak; reading in any
                // other order would put the enum bytes and the two TS32 values into the wrong
                // fields.
                CalrivoSerializeRoot.WriteEnum<MeasureMode>(measureMode, writer);
                wantedBaPower.ToBinaryStream(writer);
                expectedRefPeak.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                // The enum is read with the same CalrivoSerializeRoot encoding that WriteEnum uses,
                // so the two calls must stay paired.
                measureMode = (MeasureMode)(CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader));
                // Wanted power is read before expected peak, mirroring ToBinaryStream; both are
                // assigned through out, so the constructor's instances are replaced.
                Globals.UnPack(reader, out wantedBaPower);
                Globals.UnPack(reader, out expectedRefPeak);


                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Response to SetBaPowerForRefPeak; it has no parameters and shares Id 0x37 with the request.
	/// </summary>
	[Response]
	public class SetBaPowerForRefPeak_Response : DeviceResponse<SetBaPowerForRefPeak_Response>
	{
        public const Byte Id = 0x37;
    
        public SetBaPowerForRefPeak_Response(){}

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "SetBaPowerForRefPeak"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }
            
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// With no data to read, success is recorded without touching reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {

                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Request for GetBaPowerForRefPeak with no parameters; the six values it asks for are the
	/// fields of GetBaPowerForRefPeak_Response.
	/// </summary>
	[Request]
	public class GetBaPowerForRefPeak_Request : DeviceRequest<GetBaPowerForRefPeak_Request>
	{
        public const Byte Id = 0x38;

        public GetBaPowerForRefPeak_Request() { }


        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetBaPowerForRefPeak"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Response holding a BaPower and RefPeak pair for each of three groups, Prism, Scan and Dr,
	/// for six TS32 values in total.
	/// </summary>
	[Response]
	public class GetBaPowerForRefPeak_Response : DeviceResponse<GetBaPowerForRefPeak_Response>
	{
        public const Byte Id = 0x38;
    
        /// <summary>
        /// All six fields start as fresh TS32 instances so the response can be serialized before
        /// any value is set.
        /// </summary>
        public GetBaPowerForRefPeak_Response(){ this.prismBaPower = new TS32();this.prismRefPeak = new TS32();this.scanBaPower = new TS32();this.scanRefPeak = new TS32();this.drBaPower = new TS32();this.drRefPeak = new TS32();}
		/// <summary>
		/// Arguments are taken in serialization order: prism power, prism peak, scan power, scan
		/// peak, dr power, dr peak.
		/// </summary>
		public GetBaPowerForRefPeak_Response(TS32 prismBaPower, TS32 prismRefPeak, TS32 scanBaPower, TS32 scanRefPeak, TS32 drBaPower, TS32 drRefPeak){ this.prismBaPower = prismBaPower;this.prismRefPeak = prismRefPeak;this.scanBaPower = scanBaPower;this.scanRefPeak = scanRefPeak;this.drBaPower = drBaPower;this.drRefPeak = drRefPeak;}

		#region Internal constants and variables for Parameters

		#region PrismBaPower
		[Description(null)]
		public TS32 PrismBaPower
		{
			get { return prismBaPower; }
			set { prismBaPower = value; }
		}
		private TS32 prismBaPower;
		#endregion


		#region PrismRefPeak
		[Description(null)]
		public TS32 PrismRefPeak
		{
			get { return prismRefPeak; }
			set { prismRefPeak = value; }
		}
		private TS32 prismRefPeak;
		#endregion


		#region ScanBaPower
		[Description(null)]
		public TS32 ScanBaPower
		{
			get { return scanBaPower; }
			set { scanBaPower = value; }
		}
		private TS32 scanBaPower;
		#endregion


		#region ScanRefPeak
		[Description(null)]
		public TS32 ScanRefPeak
		{
			get { return scanRefPeak; }
			set { scanRefPeak = value; }
		}
		private TS32 scanRefPeak;
		#endregion


		#region DrBaPower
		[Description(null)]
		public TS32 DrBaPower
		{
			get { return drBaPower; }
			set { drBaPower = value; }
		}
		private TS32 drBaPower;
		#endregion


		#region DrRefPeak
		[Description(null)]
		public TS32 DrRefPeak
		{
			get { return drRefPeak; }
			set { drRefPeak = value; }
		}
		private TS32 drRefPeak;
		#endregion


		#endregion

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetBaPowerForRefPeak"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }
            
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Write order is prism, scan, dr, with the power value before the peak in each
                // pair; ParseBinaryStream reads the same sequence, so with values 10, 20, 30, 40,
                // 50, 60 set in that order, parsing fills PrismBaPower with 10 through DrRefPeak
                // with 60.
                prismBaPower.ToBinaryStream(writer);
                prismRefPeak.ToBinaryStream(writer);
                scanBaPower.ToBinaryStream(writer);
                scanRefPeak.ToBinaryStream(writer);
                drBaPower.ToBinaryStream(writer);
                drRefPeak.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {

                // If any UnPack call throws, the fields after it are not read and Parsed becomes
                // UnexpectedParsingError before the exception is rethrown.
                Globals.UnPack(reader, out prismBaPower);
                Globals.UnPack(reader, out prismRefPeak);
                Globals.UnPack(reader, out scanBaPower);
                Globals.UnPack(reader, out scanRefPeak);
                Globals.UnPack(reader, out drBaPower);
                Globals.UnPack(reader, out drRefPeak);


                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Request reporting a button press on the analysis tab; its only parameter is the button index
	/// as a TU32.
	/// </summary>
	[Request]
    [Description("Sent when a button on the analysis tab is pressed")]
	public class AnalysisBtnPressed_Request : DeviceRequest<AnalysisBtnPressed_Request>
	{
        public const Byte Id = 0x3A;
        public AnalysisBtnPressed_Request() {  
            // Starts with a fresh TU32 so serialization works before BtnIndex is set.
            this.btnIndex = new TU32();
        }
		public AnalysisBtnPressed_Request(TU32 btnIndex) { 
            this.btnIndex = btnIndex;
        }

		#region Internal constants and variables for Parameters

		#region BtnIndex
		[Description("Index to the button pressed")]
		public TU32 BtnIndex
		{
			get { return btnIndex; }
			set { btnIndex = value; }
		}
		/// <summary>
		/// Passed by out to Globals.UnPack in ParseBinaryStream, which is why it is a field behind
		/// the property.
		/// </summary>
		private TU32 btnIndex;
		#endregion


		#endregion

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "AnalysisBtnPressed"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single TU32 is the whole payload; ParseBinaryStream reads it back with
                // Globals.UnPack.
                btnIndex.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                Globals.UnPack(reader, out btnIndex);


                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Response to AnalysisBtnPressed with no parameters, sharing Id 0x3A with the request.
	/// </summary>
	[Response]
    [Description("Sent when a button on the analysis tab is pressed")]
	public class AnalysisBtnPressed_Response : DeviceResponse<AnalysisBtnPressed_Response>
	{
        public const Byte Id = 0x3A;

        public AnalysisBtnPressed_Response() { }

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "AnalysisBtnPressed"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }
            
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {

                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Request telling the device which AnalysisProgram was selected; the enum is its only payload.
	/// </summary>
	[Request]
	public class AnalysisProgramChanged_Request : DeviceRequest<AnalysisProgramChanged_Request>
	{
        public const Byte Id = 0x3B;
        public AnalysisProgramChanged_Request() 
        {          
            // Defaults to AnalysisProgram.RefPulse when constructed without an argument.
            this.program = AnalysisProgram.RefPulse;
        }
		public AnalysisProgramChanged_Request(AnalysisProgram program)
        {           
            this.program = program;
        }

		#region Internal constants and variables for Parameters

		#region Program
		[Description("Sets which analysis program to run on the analysis tab.\nIndirect sets up the controllers on the Analysis tab.")]
		public AnalysisProgram Program
		{
			get { return program; }
			set { program = value; }
		}
		private AnalysisProgram program;
		#endregion


		#endregion

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "AnalysisProgramChanged"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Uses the same CalrivoSerializeRoot enum encoding that ParseBinaryStream reads
                // back with ReadEnum, and both generic arguments name AnalysisProgram; changing
                // one without the other would decode the value as a different type.
                CalrivoSerializeRoot.WriteEnum<AnalysisProgram>(program, writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                program = (AnalysisProgram)(CalrivoSerializeRoot.ReadEnum<AnalysisProgram>(reader));


                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Response to AnalysisProgramChanged; it has no parameters and shares Id 0x3B with the
	/// request.
	/// </summary>
	[Response]
	public class AnalysisProgramChanged_Response : DeviceResponse<AnalysisProgramChanged_Response>
	{
        public const Byte Id = 0x3B;
    
        public AnalysisProgramChanged_Response(){}

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "AnalysisProgramChanged"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }
            
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {

                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Request for GetGwManualMode with Id 0x39; it is declared after the 0x3A and 0x3B pairs, so
	/// ids in this file do not follow declaration order.
	/// </summary>
	[Request]
	public class GetGwManualMode_Request : DeviceRequest<GetGwManualMode_Request>
	{
        public const Byte Id = 0x39;

        public GetGwManualMode_Request() { }


        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetGwManualMode"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Response whose only parameter is ManualMode as a TBool.
	/// </summary>
	[Response]
	public class GetGwManualMode_Response : DeviceResponse<GetGwManualMode_Response>
	{
        public const Byte Id = 0x39;
    
        /// <summary>
        /// Creates a fresh TBool so ToBinaryStream has a value to write before ManualMode is set.
        /// </summary>
        public GetGwManualMode_Response(){ this.manualMode = new TBool();}
		public GetGwManualMode_Response(TBool manualMode){ this.manualMode = manualMode;}

		#region Internal constants and variables for Parameters

		#region ManualMode
		[Description(null)]
		public TBool ManualMode
		{
			get { return manualMode; }
			set { manualMode = value; }
		}
		private TBool manualMode;
		#endregion


		#endregion

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetGwManualMode"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }
            
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)0; } }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The TBool writes itself; ParseBinaryStream reads it back through the TBool
                // overload of Globals.UnPack.
                manualMode.ToBinaryStream(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {

                // Replaces the constructor's TBool with the value read from the stream.
                Globals.UnPack(reader, out manualMode);


                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Request for SetDafneAverageLevel, marked Obsolete without a message or error flag, so code
	/// that uses this class still compiles but with a warning.
	/// </summary>
	[Request]
	[Obsolete]
	public class SetDafneAverageLevel_Request : DeviceRequest<SetDafneAverageLevel_Request>
	{
        public const Byte Id = 0x3C;
        public SetDafneAverageLevel_Request() 
        {          
            // Defaults to DafneAverageMode.Average_1Pulse when constructed without an argument.
            this.level = DafneAverageMode.Average_1Pulse;
        }
		public SetDafneAverageLevel_Request(DafneAverageMode level)
        {           
            this.level = level;
        }

		#region Internal constants and variables for Parameters

		#region Level
		[Description("Dafne will average data according to this setting before sening the data to detector.")]
		public DafneAverageMode Level
		{
			get { return level; }
			set { level = value; }
		}
		private DafneAverageMode level;
		#endregion


		#endregion

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "SetDafneAverageLevel"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// Timeout of 1000 rather than the 0 used by the other functions here; the matching
        /// response and GetDafneAverageLevel_Request use the same 1000.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)1000; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum is the entire payload, encoded by CalrivoSerializeRoot.WriteEnum and
                // read back by ReadEnum with the same DafneAverageMode type argument.
                CalrivoSerializeRoot.WriteEnum<DafneAverageMode>(level, writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                level = (DafneAverageMode)(CalrivoSerializeRoot.ReadEnum<DafneAverageMode>(reader));


                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Response to SetDafneAverageLevel, also marked Obsolete; it has no parameters and its timeout
	/// matches the request's 1000.
	/// </summary>
	[Response]
    [Obsolete]
	public class SetDafneAverageLevel_Response : DeviceResponse<SetDafneAverageLevel_Response>
	{
        public const Byte Id = 0x3C;
    
        public SetDafneAverageLevel_Response(){}

    
        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "SetDafneAverageLevel"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }
            
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)1000; } }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {

                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}

	/// <summary>
	/// Request for GetDafneAverageLevel with no parameters and Id 0x3D; unlike the
	/// SetDafneAverageLevel pair it is not marked Obsolete.
	/// </summary>
	[Request]
	public class GetDafneAverageLevel_Request : DeviceRequest<GetDafneAverageLevel_Request>
	{
        public const Byte Id = 0x3D;

        public GetDafneAverageLevel_Request() { }


        [DefaultValue(false)]
        public override Boolean IsInternal { get { return false; } }

        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }

        [Browsable(false)]
        public override String Func_Name { get { return "GetDafneAverageLevel"; } }

        [Browsable(false)]
        public override Byte Func_InterfaceId { get { return 21; } }

        /// <summary>
        /// Same 1000 timeout as the SetDafneAverageLevel pair.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(UInt16)1000; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader,int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;

            }
            catch(Exception ex)
            {
                this.Parsed = ParsedStatus.UnexpectedParsingError;
                throw;
            }
        }
	}
}
