/*
 * Defines the Debug function as a request/response pair with function id 3 on interface 51. The
 * request carries a camera id and a debug task, both enums written by
 * CalrivoSerializeRoot.WriteEnum and read back by ReadEnum in the same order. The response carries
 * no payload, so it writes nothing and parsing only sets its status. Both classes report a default
 * timeout of 30 and the request's function id.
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
	public class Debug_Request : DeviceRequest<Debug_Request>
    {
		public const byte Id = 3;

		private CameraId	cameraId;
		private DebugTask	debugTask;


		// constructors -------------------------------------------------
		
		public Debug_Request()
            : base()
        {
			// Starts as CameraId.IllegalCameraId until CameraId is set or parsed, with
			// CompareRegisterValuesToJpegSequence as the starting task.
			cameraId				=	CameraId.IllegalCameraId;
			debugTask	=	DebugTask.CompareRegisterValuesToJpegSequence;
		}
		public Debug_Request(CameraId cameraId, DebugTask debugTask)
            : base()
        {
			// Takes both enum values as given, without checking them.
			this.cameraId				=	cameraId;
			this.debugTask				=	debugTask;
		}
		

		// class Properties ---------------------------------------------
		
		[Description("")]
        public Brimeto.Sally.CameraS.CameraId CameraId
        {
			get {return cameraId;}
			set {cameraId = value;}
		}

		[Description("")]
        public DebugTask DebugTask
        {
			get {return debugTask;}
			set {debugTask = value;}
		}

		[DefaultValue(false)]
		public override bool IsInternal
        {
			get {return false;}
		}

		[Browsable(false)]
		public override byte Func_Id
        {
			get {return Debug_Request.Id;}
		}

		[Browsable(false)]
		public override string Func_Name
        {
			get {return "Debug";}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
        {
			get {return 51;}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
			// A new TU16 of 30 is built on each read; the response reports the same value.
			get {return new TU16(30);	}
		}
		

		// class Methods ------------------------------------------------

		public override void ToBinaryStream(BinaryWriter writer)
        {
		    try {
				// Camera id first, task second; ParseBinaryStream reads them in this order, so the
				// two methods must change together.
				CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId	, writer);
				CalrivoSerializeRoot.WriteEnum<DebugTask>(debugTask	, writer);
            }
            catch(Exception) {throw;} 
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
				// Reads in the order ToBinaryStream writes: camera id, then the task.
				cameraId				=	(Brimeto.Sally.CameraS.CameraId)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
				debugTask				=	(DebugTask)CalrivoSerializeRoot.ReadEnum<DebugTask>(reader);
				// Reached only if both enums were read; otherwise Parsed becomes No and the
				// exception is rethrown.
				Parsed = ParsedStatus.Partially;
		    }
		    catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}

	[Response]
	public class Debug_Response : DeviceResponse<Debug_Response>
    {
		public const byte Id = 3;


		// constructors -------------------------------------------------
		public Debug_Response() : base()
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
			// Uses the request's Id constant, so both sides report function id 3.
			get {return Debug_Request.Id;}
		}

		[Browsable(false)]
        public override string Func_Name
        {
			get {return "Debug";}
		}

		[Browsable(false)]
        public override byte Func_InterfaceId
        {
			get {return 51;}
		}

		[Browsable(false)]
        public override TU16 DefaultTimeOut
        {
			get {return new TU16(30);	}
		}
		

		// class Methods ------------------------------------------------
		public override void ToBinaryStream(BinaryWriter writer)
        {
		    // The response has no fields, so nothing is written.
		    try {

            }
            catch(Exception) {throw;} 
		}
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
		    try {
				// Nothing is consumed from the reader; only the status changes.
				Parsed = ParsedStatus.Partially;
            }
            catch(Exception) {Parsed = ParsedStatus.No; throw;}
		}
	}
}
