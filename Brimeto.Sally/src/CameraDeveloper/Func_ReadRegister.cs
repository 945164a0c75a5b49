/*
 * Defines the ReadRegister function as a request/response pair with function id 2 on interface 51.
 * The request serializes a camera id enum followed by a DataRegisterPair, and ParseBinaryStream
 * reads them back in that order through CalrivoSerializeRoot.ReadEnum and Globals.UnPack. The
 * response carries only a DataRegisterPair, written by its ToBinaryStream and restored with
 * Globals.UnPack. Both classes report a default timeout of 3 and the request's function id.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;

namespace Brimeto.Sally.CameraDeveloper
{
	[Request]
	public class ReadRegister_Request : DeviceRequest<ReadRegister_Request>
    {
		public const byte Id = 2;

		private CameraId	cameraId;
		private DataRegisterPair	dataRegisterPair;


		// constructors -------------------------------------------------
		
		public ReadRegister_Request()
            : base()
        {
			// The parameterless constructor starts with CameraId.IllegalCameraId until CameraId is
			// set or parsed.
			cameraId					=	CameraId.IllegalCameraId;
		    // A fresh pair gives ToBinaryStream an instance to call when none was supplied; the
		    // other constructor stores whatever it receives, and a null pair there makes
		    // ToBinaryStream throw.
		    dataRegisterPair		=	new DataRegisterPair();
		}
		public ReadRegister_Request(CameraId cameraId, DataRegisterPair dataRegisterPair)
            : base()
        {
			this.cameraId				=	cameraId;
		    this.dataRegisterPair		=	dataRegisterPair;
		}
		

		// class Properties ---------------------------------------------
		
		[Description("")]
        public CameraId CameraId
        {
			get {return cameraId;}
			set {cameraId = value;}
		}

		[Description("")]
        public DataRegisterPair DataRegisterPair
        {
			get {return dataRegisterPair;}
			set {dataRegisterPair = value;}
		}

		[DefaultValue(false)]
		public override bool IsInternal
        {
			get {return false;}
		}

		[Browsable(false)]
		public override byte Func_Id
        {
			get {return ReadRegister_Request.Id;}
		}

		[Browsable(false)]
		public override string Func_Name
        {
			get {return "ReadRegister";}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
        {
			get {return 51;}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
			// A new TU16 of 3 is built on each read; the response returns the same value.
			get {return new TU16(3);	}
		}
		

		// class Methods ------------------------------------------------

		public override void ToBinaryStream(BinaryWriter writer)
        {
		    try {
				// Camera id goes before the pair; ParseBinaryStream relies on this order.
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId	, writer);
				dataRegisterPair.ToBinaryStream(writer);
            }
            catch(Exception) {throw;} 
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
				cameraId				=	(CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
		        // The out parameter replaces the pair created in the constructor with the one
		        // unpacked from the stream.
		        Globals.UnPack(reader, out dataRegisterPair);
				// Marked Partially only after both fields were read; a failure in either read sets
				// No and rethrows.
				Parsed = ParsedStatus.Partially;
		    }
		    catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}

	[Response]
	public class ReadRegister_Response : DeviceResponse<ReadRegister_Response>
    {
		public const byte Id = 2;

		private DataRegisterPair	dataRegisterPair;


		// constructors -------------------------------------------------
		public ReadRegister_Response() : base()
        {
		    // Default pair, so serializing a response built without arguments has an instance to
		    // write.
		    dataRegisterPair	=	new DataRegisterPair();
		}
		public ReadRegister_Response(DataRegisterPair dataRegisterPair) : base()
        {
		    this.dataRegisterPair	=	dataRegisterPair;
		}
		

		// class Properties ---------------------------------------------
		
		[Description("")]
        public DataRegisterPair DataRegisterPair
        {
			get {return dataRegisterPair;}
			set {dataRegisterPair = value;}
		}

		[DefaultValue(false)]
        public override bool IsInternal
        {
			get {return false;}
		}

		[Browsable(false)]
        public override byte Func_Id
        {
			// Taken from the request's Id constant, so both classes report function id 2.
			get {return ReadRegister_Request.Id;}
		}

		[Browsable(false)]
        public override string Func_Name
        {
			get {return "ReadRegister";}
		}

		[Browsable(false)]
        public override byte Func_InterfaceId
        {
			get {return 51;}
		}

		[Browsable(false)]
        public override TU16 DefaultTimeOut
        {
			get {return new TU16(3);	}
		}
		

		// class Methods ------------------------------------------------
		public override void ToBinaryStream(BinaryWriter writer)
        {
		    try {
				// The pair is the response's whole payload; ParseBinaryStream reads exactly this
				// back.
				dataRegisterPair.ToBinaryStream(writer);
            }
            catch(Exception) {throw;} 
		}
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
				 // UnPack assigns a new pair through the out parameter, replacing the default from
				 // the constructor.
				 Globals.UnPack(reader, out dataRegisterPair);
				// Set once UnPack succeeds; on an exception Parsed becomes No and the exception is
				// rethrown.
				Parsed = ParsedStatus.Partially;
            }
            catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}
}
