/*
 * Defines the SetRuntimeDataEventRate function as a request/response pair with function id 1 on
 * interface 33. The request holds a single 16-bit period, written by ToBinaryStream and read back
 * by ParseBinaryStream through Globals.UnPack. The response has no payload: it writes nothing, and
 * parsing it only marks it as partially parsed. Both classes report the same function id, name,
 * interface id and a default timeout of 0, with the response taking its id from the request's
 * constant.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.Bf52
{
	/// <summary>
	/// Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.
	/// </summary>
	[Request]
	[Description("Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetRuntimeDataEventRate_Request : DeviceRequest<SetRuntimeDataEventRate_Request>
    {
		public const byte Id = 1;

		/// <summary>
		/// The request's only serialized field, holding the period in milliseconds.
		/// </summary>
		private TU16	period;


		// constructors -------------------------------------------------
		
		public SetRuntimeDataEventRate_Request()
            : base()
        {
		    // TU16's parameterless constructor supplies the period used until a value is set or
		    // parsed.
		    period		=	new TU16();
		}
		public SetRuntimeDataEventRate_Request(TU16 period)
            : base()
        {
		    // Stores the caller's value as is; no range check is applied here.
		    this.period		=	period;
		}
		

		// class Properties ---------------------------------------------
		
		[Description("The period of the data event (ms).")]
        public TU16 Period
        {
			get {return period;}
			set {period = value;}
		}

		[DefaultValue(false)]
		public override bool IsInternal
        {
			get {return false;}
		}

		[Browsable(false)]
		public override byte Func_Id
        {
			get {return SetRuntimeDataEventRate_Request.Id;}
		}

		[Browsable(false)]
		public override string Func_Name
        {
			get {return "SetRuntimeDataEventRate";}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
        {
			get {return 33;}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
			// A new TU16 of 0 is built on each read; the response returns the same value.
			get {return new TU16(0);	}
		}
		

		// class Methods ------------------------------------------------

		public override void ToBinaryStream(BinaryWriter writer)
        {
		    try {
		        // The period is the entire payload; ParseBinaryStream reads this single field
		        // back.
		        period.ToBinaryStream(writer);
            }
            catch(Exception) {throw;} 
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
		        Globals.UnPack(reader, out period);
				// Reached only when UnPack succeeds; on an exception Parsed becomes No and the
				// exception is rethrown.
				Parsed = ParsedStatus.Partially;
		    }
		    catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}

    /// <summary>
	/// Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.
	/// </summary> 
	[Response]
	[Description("Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetRuntimeDataEventRate_Response : DeviceResponse<SetRuntimeDataEventRate_Response>
    {
		public const byte Id = 1;


		// constructors -------------------------------------------------
		public SetRuntimeDataEventRate_Response() : base()
        {
		}
		

		// class Properties ---------------------------------------------

		[DefaultValue(false)]
        public override bool IsInternal
        {
			get {return false;}
		}

		[Browsable(false)]
        public override byte Func_Id
        {
			// Borrows the request's Id constant, so both classes report function id 1.
			get {return SetRuntimeDataEventRate_Request.Id;}
		}

		[Browsable(false)]
        public override string Func_Name
        {
			get {return "SetRuntimeDataEventRate";}
		}

		[Browsable(false)]
        public override byte Func_InterfaceId
        {
			get {return 33;}
		}

		[Browsable(false)]
        public override TU16 DefaultTimeOut
        {
			get {return new TU16(0);	}
		}
		

		// class Methods ------------------------------------------------
		public override void ToBinaryStream(BinaryWriter writer)
        {
		    // Nothing is written because the response carries no fields.
		    try {

            }
            catch(Exception) {throw;} 
		}
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
				// With no fields to read, parsing only records the status and consumes nothing
				// from the reader.
				Parsed = ParsedStatus.Partially;
            }
            catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}
}
