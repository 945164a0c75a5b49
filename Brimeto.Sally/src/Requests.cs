/*
 * Defines the request and response messages of interface 54, each turning its fields into a byte
 * payload with ToBinaryStream and back with ParseBinaryStream. A request and its response share
 * one Func_Id and one Func_Name, and within interface 54 that Id is what separates one pair from
 * another. The measurement requests are answered by an empty response as an acknowledgement, and
 * their results arrive later in the collimation or rotation center completion events, while the
 * stop request carries no fields at all. Only GetRegionOfInterestSize returns data in its
 * response. Every ParseBinaryStream reads fields in the order its ToBinaryStream writes them and
 * records the outcome in Parsed.
 */
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Sally
{
	namespace CameraUserCalibration
	{
	    using Sally = global::Brimeto.Sally; // Sally.X names the interface Brimeto.Sally.X, not Brimeto.Sally.Sally.X
		/// <summary>
		/// Starts collimation measurements in both faces for one camera, limited to the frame given
		/// by two corner angles. The result arrives later as a
		/// CollimationCalibrationMeasurementComplete_Event, not in the response.
		/// </summary>
		[Request()]
		[Description("Measure points in face1 and face2 for camera collimation calibration. A CollimationCalibrationMeasurmentComplete event is sent when this is completed.")]
		public class GetCameraCollimationCalibrationMeasurementPoints_Request : DeviceRequest<GetCameraCollimationCalibrationMeasurementPoints_Request>
		{
			/// <summary>
			/// Id 1 is also used by the matching response below and by the collimation completion
			/// event, so the number is unique only among the requests of interface 54.
			/// </summary>
			public const byte Id = 1;
			/// <summary>
			/// The default constructor fills every field, so a request sent unchanged carries an
			/// illegal camera id and two default angles, and one that is parsed ends with all three
			/// values taken from the payload.
			/// </summary>
			public GetCameraCollimationCalibrationMeasurementPoints_Request()
			{
				// A default-constructed request names no usable camera until CameraId is set.
				this.cameraId = CameraS.CameraId.IllegalCameraId;
				// Default angles stand in the frame until UpperLeftCorner and LowerRightCorner are
				// set or parsed.
				this.upperLeftCorner = new Sally.InstrumentManager.SphericalAngle();
				this.lowerRightCorner = new Sally.InstrumentManager.SphericalAngle();
			}

			/// <summary>
			/// The corners are stored as given; nothing here checks that the upper left corner
			/// actually lies above and to the left of the lower right one.
			/// </summary>
			public GetCameraCollimationCalibrationMeasurementPoints_Request(Sally.CameraS.CameraId cameraId, Sally.InstrumentManager.SphericalAngle upperLeftCorner, Sally.InstrumentManager.SphericalAngle lowerRightCorner)
			{
				this.cameraId = cameraId;
				this.upperLeftCorner = upperLeftCorner;
				this.lowerRightCorner = lowerRightCorner;
			}

			/// <summary>
			/// Serialized first, ahead of both corner angles.
			/// </summary>
			private CameraS.CameraId cameraId;
			[Description("The requested camera")]
			public CameraS.CameraId CameraId
			{
				get { return this.cameraId; }
				set { this.cameraId = value; }
			}
			/// <summary>
			/// Second field on the wire, after the camera id.
			/// </summary>
			private Sally.InstrumentManager.SphericalAngle upperLeftCorner;
			[Description("The upper left corner of the image matching template rectangular frame")]
			public Sally.InstrumentManager.SphericalAngle UpperLeftCorner
			{
				get { return this.upperLeftCorner; }
				set { this.upperLeftCorner = value; }
			}
			/// <summary>
			/// Third and last field on the wire.
			/// </summary>
			private Sally.InstrumentManager.SphericalAngle lowerRightCorner;
			[Description("The lower right corner of the image matching template rectangular frame")]
			public Sally.InstrumentManager.SphericalAngle LowerRightCorner
			{
				get { return this.lowerRightCorner; }
				set { this.lowerRightCorner = value; }
			}

			#region implementation of DeviceMsgBase
			/// <summary>
			/// Every message in this interface reports itself as not internal.
			/// </summary>
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			/// <summary>
			/// Returns the class constant, so the Id used on the wire and the one used in code
			/// cannot drift apart.
			/// </summary>
			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			/// <summary>
			/// The request and its response return the same name, so the name alone does not show
			/// which direction a message travels.
			/// </summary>
			[Browsable(false)]
			public override string Func_Name { get { return "GetCameraCollimationCalibrationMeasurementPoints"; }}

			/// <summary>
			/// All messages here and both completion events use interface id 54.
			/// </summary>
			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			/// <summary>
			/// A timeout of zero is sent as the default for every request and response in this
			/// interface.
			/// </summary>
			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			/// <summary>
			/// The wire layout is the camera id, then the upper left corner, then the lower right
			/// corner; the other side must read the fields in that order.
			/// </summary>
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// The camera id goes first through the shared enum writer, so its width is
					// whatever WriteEnum uses for CameraId.
					CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
					// No length prefix is written before either angle, so the reader depends on
					// each SphericalAngle taking exactly the bytes it wrote.
					upperLeftCorner.ToBinaryStream(writer);
					lowerRightCorner.ToBinaryStream(writer);
				}
				catch { throw;}
			}

			/// <summary>
			/// The count argument is not used; the fields' own sizes decide how much is read.
			/// </summary>
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// The enum is read back in the same width that WriteEnum writes; both sides
					// must use the same CameraId type.
					cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<Sally.CameraS.CameraId>(reader);
					// The out parameter replaces the field outright, so the default angle set in
					// the constructor is discarded here.
					Globals.UnPack(reader, out upperLeftCorner);
					Globals.UnPack(reader, out lowerRightCorner);
					// Reached only when all three reads succeed; if a later read throws, cameraId
					// may already hold the new value while the corners keep their old ones, and
					// Parsed records the failure.
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// The response only acknowledges the request and carries no payload; the measured angles
		/// come in the event.
		/// </summary>
		[Response()]
		[Description("Measure points in face1 and face2 for camera collimation calibration. A CollimationCalibrationMeasurmentComplete event is sent when this is completed.")]
		public class GetCameraCollimationCalibrationMeasurementPoints_Response : DeviceResponse<GetCameraCollimationCalibrationMeasurementPoints_Response>
		{
			public const byte Id = 1;
			/// <summary>
			/// The response has no fields, so nothing needs initialising.
			/// </summary>
			public GetCameraCollimationCalibrationMeasurementPoints_Response()
			{
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "GetCameraCollimationCalibrationMeasurementPoints"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			/// <summary>
			/// Writes nothing because the response has no fields.
			/// </summary>
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch { throw;}
			}

			/// <summary>
			/// An empty payload always parses as OK.
			/// </summary>
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Nothing is read from the reader and count is ignored, so any bytes in the
					// payload stay unread and the parse still reports success.
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Cancels a running collimation measurement; it has no fields, so it writes and reads an
		/// empty payload.
		/// </summary>
		[Request()]
		[Description("Stop an ongoing GetCameraCollimationCalibrationMeasurementPoints request")]
		public class StopGetCameraCollimationCalibrationMeasurementPoints_Request : DeviceRequest<StopGetCameraCollimationCalibrationMeasurementPoints_Request>
		{
			/// <summary>
			/// Id 2 follows the Id 1 pair; the rotation center completion event also uses 2, but it
			/// is a different kind of message.
			/// </summary>
			public const byte Id = 2;
			/// <summary>
			/// Carries no camera id, so the payload does not tie the stop to a particular camera.
			/// </summary>
			public StopGetCameraCollimationCalibrationMeasurementPoints_Request()
			{
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "StopGetCameraCollimationCalibrationMeasurementPoints"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			/// <summary>
			/// Writing nothing gives a zero-length payload.
			/// </summary>
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch { throw;}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Reports success without reading, as the other field-less messages do.
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Acknowledges the stop request with an empty payload.
		/// </summary>
		[Response()]
		[Description("Stop an ongoing GetCameraCollimationCalibrationMeasurementPoints request")]
		public class StopGetCameraCollimationCalibrationMeasurementPoints_Response : DeviceResponse<StopGetCameraCollimationCalibrationMeasurementPoints_Response>
		{
			/// <summary>
			/// Same Id and name as the stop request it answers.
			/// </summary>
			public const byte Id = 2;
			public StopGetCameraCollimationCalibrationMeasurementPoints_Response()
			{
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "StopGetCameraCollimationCalibrationMeasurementPoints"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch { throw;}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// An empty payload parses as OK with nothing read.
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Starts rotation center measurements in both faces for one camera. The pixels arrive
		/// later as a RotationCenterCalibrationMeasurementComplete_Event.
		/// </summary>
		[Request()]
		[Description("Measure points in face1 and face2 for plummet rotation center calibration. A RotationCenterCalibrationMeasurementComplete event is sent when this is completed.")]
		public class GetRotationCenterCalibrationMeasurementPoints_Request : DeviceRequest<GetRotationCenterCalibrationMeasurementPoints_Request>
		{
			/// <summary>
			/// Id 3 pairs this request with its response below.
			/// </summary>
			public const byte Id = 3;
			public GetRotationCenterCalibrationMeasurementPoints_Request()
			{
				// Left illegal until a caller sets CameraId or ParseBinaryStream reads one.
				this.cameraId = CameraS.CameraId.IllegalCameraId;
			}

			/// <summary>
			/// The camera id is this request's only field.
			/// </summary>
			public GetRotationCenterCalibrationMeasurementPoints_Request(Sally.CameraS.CameraId cameraId)
			{
				this.cameraId = cameraId;
			}

			private CameraS.CameraId cameraId;
			[Description("The requested camera")]
			public CameraS.CameraId CameraId
			{
				get { return this.cameraId; }
				set { this.cameraId = value; }
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "GetRotationCenterCalibrationMeasurementPoints"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			/// <summary>
			/// The only field on the wire is the camera id.
			/// </summary>
			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// This payload has the same one-field layout as GetRegionOfInterestSize and
					// the second collimation request; only Func_Id separates them.
					CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
				}
				catch { throw;}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// The value from ReadEnum is cast back to CameraId; nothing here rejects
					// IllegalCameraId or a number outside the enum.
					cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<Sally.CameraS.CameraId>(reader);
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Acknowledges the rotation center request with an empty payload; the measured pixels come
		/// in the event.
		/// </summary>
		[Response()]
		[Description("Measure points in face1 and face2 for plummet rotation center calibration. A RotationCenterCalibrationMeasurementComplete event is sent when this is completed.")]
		public class GetRotationCenterCalibrationMeasurementPoints_Response : DeviceResponse<GetRotationCenterCalibrationMeasurementPoints_Response>
		{
			/// <summary>
			/// Same Id 3 as the request it acknowledges.
			/// </summary>
			public const byte Id = 3;
			public GetRotationCenterCalibrationMeasurementPoints_Response()
			{
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "GetRotationCenterCalibrationMeasurementPoints"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch { throw;}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// An empty payload, so parsing sets OK without reading.
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Asks for the width and height of the calibration region for one camera; the size comes
		/// back in GetRegionOfInterestSize_Response.
		/// </summary>
		[Request()]
		[Description("Get the size(width and height) of region of interest for camera user calibration")]
		public class GetRegionOfInterestSize_Request : DeviceRequest<GetRegionOfInterestSize_Request>
		{
			/// <summary>
			/// Id 4 belongs to the only request here whose response carries data.
			/// </summary>
			public const byte Id = 4;
			public GetRegionOfInterestSize_Request()
			{
				// Same illegal default as the other camera requests.
				this.cameraId = CameraS.CameraId.IllegalCameraId;
			}

			public GetRegionOfInterestSize_Request(Sally.CameraS.CameraId cameraId)
			{
				this.cameraId = cameraId;
			}

			private CameraS.CameraId cameraId;
			[Description("The requested camera that is going to be calibrated.")]
			public CameraS.CameraId CameraId
			{
				get { return this.cameraId; }
				set { this.cameraId = value; }
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "GetRegionOfInterestSize"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// Only the camera id is sent; the size comes back in the response.
					CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
				}
				catch { throw;}
			}

			/// <summary>
			/// count is ignored; the enum's own width decides how much is read.
			/// </summary>
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Parsed becomes OK only after the camera id has been read.
					cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<Sally.CameraS.CameraId>(reader);
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Carries the region size as two unsigned 16-bit values, width first and then height.
		/// </summary>
		[Response()]
		[Description("Get the size(width and height) of region of interest for camera user calibration")]
		public class GetRegionOfInterestSize_Response : DeviceResponse<GetRegionOfInterestSize_Response>
		{
			/// <summary>
			/// Matches the request's Id 4.
			/// </summary>
			public const byte Id = 4;
			public GetRegionOfInterestSize_Response()
			{
				// Both sizes start as new TU16 values and are replaced when the response is parsed
				// or built with the two-argument constructor.
				this.width = new Types.TU16();
				this.height = new Types.TU16();
			}

			/// <summary>
			/// Width comes first in both the parameters and the wire layout.
			/// </summary>
			public GetRegionOfInterestSize_Response(Types.TU16 width, Types.TU16 height)
			{
				this.width = width;
				this.height = height;
			}

			private Types.TU16 width;
			[Description("The width of the region of interest.")]
			public Types.TU16 Width
			{
				get { return this.width; }
				set { this.width = value; }
			}
			private Types.TU16 height;
			[Description("The height of the region of interest.")]
			public Types.TU16 Height
			{
				get { return this.height; }
				set { this.height = value; }
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "GetRegionOfInterestSize"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			public override void ToBinaryStream(BinaryWriter writer)
			{
				// Each TU16 is written through its DeviceValueType form, width first and height
				// second, with nothing between them.
				try
				{
					((DeviceValueType)width).ToBinaryStream(writer);
					((DeviceValueType)height).ToBinaryStream(writer);
				}
				catch { throw;}
			}

			/// <summary>
			/// Reads width before height, the same order that ToBinaryStream writes them.
			/// </summary>
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// If reading the height fails after this, width already holds the new value
					// while Parsed is set to PARSED_ERROR.
					Globals.UnPack(reader, out width);
					Globals.UnPack(reader, out height);
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Second form of the collimation measurement request. It sends only the camera id and no
		/// corner angles, so the region is not chosen by the caller. It has its own Id 5 and its
		/// own function name, so it is not interchangeable with Id 1.
		/// </summary>
		[Request()]
		[Description("Measure points in face1 and face2 for camera collimation calibration. A CollimationCalibrationMeasurmentComplete event is sent when this is completed.")]
		public class GetCameraCollimationCalibrationMeasurementPoints2_Request : DeviceRequest<GetCameraCollimationCalibrationMeasurementPoints2_Request>
		{
			/// <summary>
			/// Id 5 keeps this form separate from the Id 1 request even though both ask for
			/// collimation measurements.
			/// </summary>
			public const byte Id = 5;
			public GetCameraCollimationCalibrationMeasurementPoints2_Request()
			{
				// Only the camera id needs a default, since this form has no corner fields.
				this.cameraId = CameraS.CameraId.IllegalCameraId;
			}

			public GetCameraCollimationCalibrationMeasurementPoints2_Request(Sally.CameraS.CameraId cameraId)
			{
				this.cameraId = cameraId;
			}

			private CameraS.CameraId cameraId;
			[Description("The requested camera")]
			public CameraS.CameraId CameraId
			{
				get { return this.cameraId; }
				set { this.cameraId = value; }
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "GetCameraCollimationCalibrationMeasurementPoints2"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// Same one-field layout as GetRotationCenterCalibrationMeasurementPoints and
					// GetRegionOfInterestSize, so the bytes alone do not tell these requests
					// apart; Func_Id does.
					CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(cameraId, writer);
				}
				catch { throw;}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Reads back the single enum written above.
					cameraId = (CameraS.CameraId) CalrivoSerializeRoot.ReadEnum<Sally.CameraS.CameraId>(reader);
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		/// <summary>
		/// Acknowledges the second form of the collimation request with an empty payload.
		/// </summary>
		[Response()]
		[Description("Measure points in face1 and face2 for camera collimation calibration. A CollimationCalibrationMeasurmentComplete event is sent when this is completed.")]
		public class GetCameraCollimationCalibrationMeasurementPoints2_Response : DeviceResponse<GetCameraCollimationCalibrationMeasurementPoints2_Response>
		{
			/// <summary>
			/// Shares Id 5 with the request it acknowledges.
			/// </summary>
			public const byte Id = 5;
			public GetCameraCollimationCalibrationMeasurementPoints2_Response()
			{
			}

			#region implementation of DeviceMsgBase
			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override byte Func_Id { get { return Id; }}

			[Browsable(false)]
			public override string Func_Name { get { return "GetCameraCollimationCalibrationMeasurementPoints2"; }}

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; }}

			[Browsable(false)]
			public override TU16 DefaultTimeOut { get { return 0; }}

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
				}
				catch { throw;}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// An empty payload parses as OK with nothing read.
					Parsed =  ParsedStatus.PARSED_OK;
				}
				catch
				{
					Parsed =  ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
	}
}
