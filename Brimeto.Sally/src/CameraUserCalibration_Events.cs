/*
 * Defines two calibration events derived from DeviceEventFromServer, each carrying one measurement
 * from the first face and one from the second: spherical angles for collimation and pixel
 * positions for the rotation centre. Both report interface id 54 and are told apart by their own
 * Id of 1 or 2. ToBinaryStream writes the first-face value and then the second, and
 * ParseBinaryStream reads them back in that same order, so the two methods must change together.
 * Parsing records success or failure in Parsed before any exception leaves the method.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally
{
	namespace CameraUserCalibration
	{
	    using Sally = global::Brimeto.Sally; // Sally.X names the interface Brimeto.Sally.X, not Brimeto.Sally.Sally.X
		[DeviceEvent()]
		public class CollimationCalibrationMeasurementComplete_Event : DeviceEventFromServer<CollimationCalibrationMeasurementComplete_Event>
		{
			/// <summary>
			/// Together with Func_InterfaceId 54 this value identifies the message, and the
			/// rotation-centre event in the same interface uses 2, so the two ids must stay
			/// distinct.
			/// </summary>
			public const byte Id = 1;
			public CollimationCalibrationMeasurementComplete_Event()
			{
				// Both faces start as freshly constructed angles, and ParseBinaryStream later
				// overwrites them through its out arguments.
				this.measurementF1 = new Sally.InstrumentManager.SphericalAngle();
				this.measurementF2 = new Sally.InstrumentManager.SphericalAngle();
			}

			public CollimationCalibrationMeasurementComplete_Event(Sally.InstrumentManager.SphericalAngle measurementF1, Sally.InstrumentManager.SphericalAngle measurementF2)
			{
				this.measurementF1 = measurementF1;
				this.measurementF2 = measurementF2;
			}

			private Sally.InstrumentManager.SphericalAngle measurementF1;
			[Description("Measured spherical angles in the first face")]
			public Sally.InstrumentManager.SphericalAngle MeasurementF1
			{
				get { return this.measurementF1; }
				set { this.measurementF1 = value; }
			}
			private Sally.InstrumentManager.SphericalAngle measurementF2;
			[Description("Measured spherical angles in the second face")]
			public Sally.InstrumentManager.SphericalAngle MeasurementF2
			{
				get { return this.measurementF2; }
				set { this.measurementF2 = value; }
			}

			#region implementation of DeviceMsgBase
			[Browsable(false)]
			public override byte Func_Id { get { return Id; } }

			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override string Func_Name { get { return "CollimationCalibrationMeasurementComplete"; } }

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; } }

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// F1 must be written before F2, because ParseBinaryStream reads the fields
					// back in that order.
					measurementF1.ToBinaryStream(writer);
					measurementF2.ToBinaryStream(writer);
				}
				catch
				{
					throw;
				}
			}
			
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// These reads follow the write order in ToBinaryStream. A mismatch would put
					// the second-face angle into the first-face field.
					Globals.UnPack(reader, out measurementF1);
					Globals.UnPack(reader, out measurementF2);
					Parsed = ParsedStatus.PARSED_OK;
				}
				catch
				{
					// The status is set before the exception is rethrown, so the caller gets both
					// the failure flag and the original exception.
					Parsed = ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
		[DeviceEvent()]
		public class RotationCenterCalibrationMeasurementComplete_Event : DeviceEventFromServer<RotationCenterCalibrationMeasurementComplete_Event>
		{
			public const byte Id = 2;
			public RotationCenterCalibrationMeasurementComplete_Event()
			{
				// These are the pixel counterparts of the collimation event's starting values, and
				// parsing replaces them.
				this.measurementF1 = new Sally.CameraS.Pixel();
				this.measurementF2 = new Sally.CameraS.Pixel();
			}

			public RotationCenterCalibrationMeasurementComplete_Event(Sally.CameraS.Pixel measurementF1, Sally.CameraS.Pixel measurementF2)
			{
				this.measurementF1 = measurementF1;
				this.measurementF2 = measurementF2;
			}

			private Sally.CameraS.Pixel measurementF1;
			[Description("Measured pixel in column and row in the first face")]
			public Sally.CameraS.Pixel MeasurementF1
			{
				get { return this.measurementF1; }
				set { this.measurementF1 = value; }
			}
			private Sally.CameraS.Pixel measurementF2;
			[Description("Measured pixel in column and row in the second face")]
			public Sally.CameraS.Pixel MeasurementF2
			{
				get { return this.measurementF2; }
				set { this.measurementF2 = value; }
			}

			#region implementation of DeviceMsgBase
			[Browsable(false)]
			public override byte Func_Id { get { return Id; } }

			[DefaultValue( false )]
			public override bool IsInternal { get { return false; } }

			[Browsable(false)]
			public override string Func_Name { get { return "RotationCenterCalibrationMeasurementComplete"; } }

			[Browsable(false)]
			public override byte Func_InterfaceId { get { return 54; } }

			public override void ToBinaryStream(BinaryWriter writer)
			{
				try
				{
					// The write order here is the same first-face-then-second-face layout that
					// ParseBinaryStream expects.
					measurementF1.ToBinaryStream(writer);
					measurementF2.ToBinaryStream(writer);
				}
				catch
				{
					throw;
				}
			}
			
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try
				{
					// Both UnPack calls replace the fields outright, so no value from construction
					// survives a successful parse.
					Globals.UnPack(reader, out measurementF1);
					Globals.UnPack(reader, out measurementF2);
					Parsed = ParsedStatus.PARSED_OK;
				}
				catch
				{
					// As in the collimation event, the failure is recorded before the exception
					// propagates.
					Parsed = ParsedStatus.PARSED_ERROR;
					throw;
				}
			}
			#endregion
		};
	}
}
