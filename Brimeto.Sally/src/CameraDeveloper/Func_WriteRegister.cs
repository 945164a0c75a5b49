/*
 * Defines the WriteRegister function as a request/response pair with function id 1 on interface
 * 51. The request uses the same layout as the ReadRegister request: a camera id enum followed by a
 * DataRegisterPair, read back in that order. The response has no payload, so its ToBinaryStream
 * writes nothing and its ParseBinaryStream only sets Parsed. Both classes report a default timeout
 * of 3 and the request's function id.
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
	public class WriteRegister_Request : DeviceRequest<WriteRegister_Request>
    {
		public const byte Id = 1;

		private CameraId	cameraId;
		private DataRegisterPair	dataRegisterPair;


		// constructors -------------------------------------------------
		
		public WriteRegister_Request()
            : base()
        {
			// Begins as CameraId.IllegalCameraId until CameraId is set or parsed.
			cameraId					=	CameraId.IllegalCameraId;
		    // Gives ToBinaryStream a pair to serialize even if none was supplied; the argument
		    // constructor keeps the reference it is given.
		    dataRegisterPair		=	new DataRegisterPair();
		}
		public WriteRegister_Request(CameraId cameraId, DataRegisterPair dataRegisterPair)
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
			get {return WriteRegister_Request.Id;}
		}

		[Browsable(false)]
		public override string Func_Name
        {
			get {return "WriteRegister";}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
        {
			get {return 51;}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
			// A new TU16 of 3 on each read, matching the response.
			get {return new TU16(3);	}
		}
		

		// class Methods ------------------------------------------------

		public override void ToBinaryStream(BinaryWriter writer)
        {
		    try {
				// Order matters: camera id, then the pair, exactly as ParseBinaryStream reads
				// them.
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId	, writer);
				dataRegisterPair.ToBinaryStream(writer);
            }
            catch(Exception) {throw;} 
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
				cameraId				=	(CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
		        // The out parameter overwrites the constructor's default pair with the unpacked
		        // one.
		        Globals.UnPack(reader, out dataRegisterPair);
				// Reached only after both reads succeed; otherwise Parsed becomes No and the
				// exception is rethrown.
				Parsed = ParsedStatus.Partially;
		    }
		    catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}

	[Response]
	public class WriteRegister_Response : DeviceResponse<WriteRegister_Response>
    {
		public const byte Id = 1;


		// constructors -------------------------------------------------
		public WriteRegister_Response() : base()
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
			// Uses the request's Id constant, so both classes report function id 1.
			get {return WriteRegister_Request.Id;}
		}

		[Browsable(false)]
        public override string Func_Name
        {
			get {return "WriteRegister";}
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
		    // No fields, so nothing is written for the response.
		    try {

            }
            catch(Exception) {throw;} 
		}
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
				// Nothing is read from the stream; parsing only updates the status.
				Parsed = ParsedStatus.Partially;
            }
            catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}
}
