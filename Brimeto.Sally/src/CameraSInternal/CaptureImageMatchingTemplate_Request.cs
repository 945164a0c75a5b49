/*
 * Defines the wire messages for camera template matching on function interface 53.
 * CaptureImageMatchingTemplate (function 1) sends a rectangle, given as two spherical-angle
 * corners, plus a camera. GetImageMatchingTemplateAngles (function 2) sends a sample count plus a
 * camera. GetRegionOfInterestSizeInternal (function 3) sends only a camera. Each request writes
 * its fields in a fixed order in ToBinaryStream, and ParseBinaryStream reads them back in that
 * same order, setting Parsed to Success or Failure. The two response classes carry no payload, so
 * they only confirm the call.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraSInternal
{
	#region TypeConverter
	#endregion Type Converter

	#region UITypeEditor
	#endregion UITypeEditor

	/// <summary>Capture a template for image matching in user camera calibration.</summary>
    [Request()]
	[Description("Capture a template for image matching in user camera calibration.")]
    public class CaptureImageMatchingTemplate_Request : DeviceRequest<CaptureImageMatchingTemplate_Request>
    {
		/// <summary>
		/// Holds the same value as the literal returned by Func_Id below; the two are separate
		/// constants, so a change to the function number has to be made in both places.
		/// </summary>
		public const byte Id = 1;
		/// <summary>
		/// Both corners are serialized before cameraId; the field order here matches the byte order
		/// used by ToBinaryStream and ParseBinaryStream.
		/// </summary>
		private Brimeto.Sally.InstrumentManager.SphericalAngle upperLeftCorner;
		private Brimeto.Sally.InstrumentManager.SphericalAngle lowerRightCorner;
		private Brimeto.Sally.CameraS.CameraId cameraId;


		/// <summary>
		/// With no arguments the corners are default SphericalAngle values and the camera is
		/// IllegalCameraId, so a request sent without setting CameraId carries IllegalCameraId on
		/// the wire.
		/// </summary>
		public CaptureImageMatchingTemplate_Request()
		{
			upperLeftCorner = new Brimeto.Sally.InstrumentManager.SphericalAngle(); //in [rad] 
			lowerRightCorner = new Brimeto.Sally.InstrumentManager.SphericalAngle(); //in [rad] 
			cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId; //see CameraId 
		}


        /// <summary>
        /// Stores the three arguments as given, with no range or null checks.
        /// </summary>
        public CaptureImageMatchingTemplate_Request(
			Brimeto.Sally.InstrumentManager.SphericalAngle upperLeftCorner,
			Brimeto.Sally.InstrumentManager.SphericalAngle lowerRightCorner,
			Brimeto.Sally.CameraS.CameraId cameraId
		)
        {
			this.upperLeftCorner = upperLeftCorner;
			this.lowerRightCorner = lowerRightCorner;
			this.cameraId = cameraId;
        }

		/// <summary>The upper left corner of the image matching template rectangular frame</summary>
		[System.ComponentModel.Description("The upper left corner of the image matching template rectangular frame")]
		public Brimeto.Sally.InstrumentManager.SphericalAngle UpperLeftCorner { get { return upperLeftCorner; } set { upperLeftCorner = value; } }

		/// <summary>The lower right corner of the image matching template rectangular frame</summary>
		[System.ComponentModel.Description("The lower right corner of the image matching template rectangular frame")]
		public Brimeto.Sally.InstrumentManager.SphericalAngle LowerRightCorner { get { return lowerRightCorner; } set { lowerRightCorner = value; } }

		/// <summary>Camera Id to use</summary>
		[System.ComponentModel.Description("Camera Id to use")]
		public Brimeto.Sally.CameraS.CameraId CameraId { get { return cameraId; } set { cameraId = value; } }

		#region DeviceRequest members
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; }}
        [Browsable(false)]
        public override Byte Func_Id { get { return 1; } }
        [Browsable(false)]
        public override string Func_Name { get { return "CaptureImageMatchingTemplate"; } }
		/// <summary>
		/// Every class in this file returns 53 here, and Func_Id then tells them apart: 1 for the
		/// capture pair, 2 for the angles pair, 3 for the region request.
		/// </summary>
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 53; } }
        /// <summary>Command timeout = 10 seconds</summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(10); } }

		/// <summary>
		/// The byte layout is upper-left corner, lower-right corner, then the camera id written as
		/// an enum by WriteEnum. ParseBinaryStream depends on exactly this order, so reordering or
		/// inserting a field means changing both methods together.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				upperLeftCorner.ToBinaryStream(writer);
				lowerRightCorner.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(cameraId, writer);
			}
			catch (System.Exception /*e*/)
			{
				// Rethrows unchanged, so a writer failure reaches the caller with its stack trace;
				// bytes for fields written before the failure stay in the writer.
				throw;
			}
		}

        /// <summary>
        /// Reads the fields in the order ToBinaryStream wrote them; Parsed becomes Success only
        /// after all three reads complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				Globals.UnPack<Brimeto.Sally.InstrumentManager.SphericalAngle>(reader, out upperLeftCorner);
				Globals.UnPack<Brimeto.Sally.InstrumentManager.SphericalAngle>(reader, out lowerRightCorner);
				// The enum value from ReadEnum is boxed and then unboxed to CameraId before being
				// stored.
				cameraId = (Brimeto.Sally.CameraS.CameraId)(object)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                this.Parsed = ParsedStatus.Success;
            }
			catch (System.Exception /*e*/)
			{
                // Failure is recorded before rethrowing, so a caller that catches the exception
                // can still read the status; fields read before the error keep their new values.
                this.Parsed = ParsedStatus.Failure;
				throw;
			}
        }
		#endregion
	}
				
	/// <summary>Capture a template for image matching in user camera calibration.</summary>
	[Response()]
	[Description("Capture a template for image matching in user camera calibration.")]
    public class CaptureImageMatchingTemplate_Response : DeviceResponse<CaptureImageMatchingTemplate_Response>
    {
		/// <summary>
		/// Uses the same Id as the capture request, which pairs this response with it.
		/// </summary>
		public const byte Id = 1;

        /// <summary>
        /// Holds no fields: the response only confirms the call, and its byte payload is empty.
        /// </summary>
        public CaptureImageMatchingTemplate_Response()
        {
		}

		#region DeviceRequest members
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; }}
        [Browsable(false)]
        public override Byte Func_Id { get { return 1; } }
        [Browsable(false)]
        public override string Func_Name { get { return "CaptureImageMatchingTemplate"; } }
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 53; } }
        /// <summary>Command timeout = 10 seconds</summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(10); } }

		/// <summary>
		/// Writes zero bytes, matching ParseBinaryStream, which reads none.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

        /// <summary>
        /// Consumes nothing from the reader and marks the response as parsed successfully.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Success;
            }
			catch (System.Exception /*e*/)
			{
                this.Parsed = ParsedStatus.Failure;
				throw;
			}
        }
		#endregion
	}
				
	/// <summary>Starts template matching with specified parameters, requires that CaptureImageMatchingTempalte has been called before, results are sent with corresponding complete event</summary>
	[Request()]
	[Description("Starts template matching with specified parameters, requires that CaptureImageMatchingTempalte has been called before, results are sent with corresponding complete event")]
    public class GetImageMatchingTemplateAngles_Request : DeviceRequest<GetImageMatchingTemplateAngles_Request>
    {
		public const byte Id = 2;
		/// <summary>
		/// The sample count goes first on the wire, before cameraId.
		/// </summary>
		private TU32 noSamples;
		private Brimeto.Sally.CameraS.CameraId cameraId;


		/// <summary>
		/// The sample count comes from the TU32 parameterless constructor and the camera defaults
		/// to IllegalCameraId, so an unset request names IllegalCameraId.
		/// </summary>
		public GetImageMatchingTemplateAngles_Request()
		{
			noSamples = new TU32(); //in [-] 
			cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId; //see CameraId 
		}


        public GetImageMatchingTemplateAngles_Request(
			TU32 noSamples,
			Brimeto.Sally.CameraS.CameraId cameraId
		)
        {
			this.noSamples = noSamples;
			this.cameraId = cameraId;
        }

		/// <summary>Number of samples</summary>
		[System.ComponentModel.Description("Number of samples")]
		public TU32 NoSamples { get { return noSamples; } set { noSamples = value; } }

		/// <summary>Camera Id to use</summary>
		[System.ComponentModel.Description("Camera Id to use")]
		public Brimeto.Sally.CameraS.CameraId CameraId { get { return cameraId; } set { cameraId = value; } }

		#region DeviceRequest members
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; }}
        [Browsable(false)]
        public override Byte Func_Id { get { return 2; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetImageMatchingTemplateAngles"; } }
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 53; } }
        /// <summary>Command timeout = 10 seconds</summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(10); } }

		/// <summary>
		/// The byte layout is noSamples, then the camera id via WriteEnum; ParseBinaryStream reads
		/// them in the same order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				noSamples.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(cameraId, writer);
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

        /// <summary>
        /// Reads noSamples and then the camera id. On any exception Parsed becomes Failure and the
        /// exception is rethrown; if only the enum read failed, noSamples keeps its new value.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				Globals.UnPack<TU32>(reader, out noSamples);
				cameraId = (Brimeto.Sally.CameraS.CameraId)(object)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                this.Parsed = ParsedStatus.Success;
            }
			catch (System.Exception /*e*/)
			{
                this.Parsed = ParsedStatus.Failure;
				throw;
			}
        }
		#endregion
	}
				
	/// <summary>Starts template matching with specified parameters, requires that CaptureImageMatchingTempalte has been called before, results are sent with corresponding complete event</summary>
	[Response()]
	[Description("Starts template matching with specified parameters, requires that CaptureImageMatchingTempalte has been called before, results are sent with corresponding complete event")]
    public class GetImageMatchingTemplateAngles_Response : DeviceResponse<GetImageMatchingTemplateAngles_Response>
    {
		/// <summary>
		/// Uses the same Id 2 as the angles request. The response itself is empty; the angle and
		/// standard deviation are carried by GetImageMatchingTemplateAnglesComplete_Event.
		/// </summary>
		public const byte Id = 2;

        public GetImageMatchingTemplateAngles_Response()
        {
		}

		#region DeviceRequest members
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; }}
        [Browsable(false)]
        public override Byte Func_Id { get { return 2; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetImageMatchingTemplateAngles"; } }
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 53; } }
        /// <summary>Command timeout = 10 seconds</summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(10); } }

		public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

        /// <summary>
        /// There is no payload to read, so only Parsed is set.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Success;
            }
			catch (System.Exception /*e*/)
			{
                this.Parsed = ParsedStatus.Failure;
				throw;
			}
        }
		#endregion
	}
				
    /// <summary>
    /// Unlike the other requests here it has no Description attribute; it sends only the camera id,
    /// under Func_Id 3.
    /// </summary>
    [Request()]
    public class GetRegionOfInterestSizeInternal_Request : DeviceRequest<GetRegionOfInterestSizeInternal_Request>
    {
		public const byte Id = 3;
		private Brimeto.Sally.CameraS.CameraId cameraId;


		public GetRegionOfInterestSizeInternal_Request()
		{
			// Defaults to IllegalCameraId, so a request whose camera is never set sends
			// IllegalCameraId.
			cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId; 
		}


        public GetRegionOfInterestSizeInternal_Request(
			Brimeto.Sally.CameraS.CameraId cameraId
		)
        {
			this.cameraId = cameraId;
        }

		/// <summary>The requested camera that is going to be calibrated.</summary>
		[System.ComponentModel.Description("The requested camera that is going to be calibrated.")]
		public Brimeto.Sally.CameraS.CameraId CameraId { get { return cameraId; } set { cameraId = value; } }

		#region DeviceRequest members
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; }}
        [Browsable(false)]
        public override Byte Func_Id { get { return 3; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetRegionOfInterestSizeInternal"; } }
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 53; } }
        /// <summary>Command timeout = 0 seconds</summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(0); } }

		/// <summary>
		/// The whole payload is the single enum written by WriteEnum.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(cameraId, writer);
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

        /// <summary>
        /// Reads back the single camera id; Success is set only after that read returns.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				cameraId = (Brimeto.Sally.CameraS.CameraId)(object)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                this.Parsed = ParsedStatus.Success;
            }
			catch (System.Exception /*e*/)
			{
                this.Parsed = ParsedStatus.Failure;
				throw;
			}
        }
		#endregion
	}
				
}
