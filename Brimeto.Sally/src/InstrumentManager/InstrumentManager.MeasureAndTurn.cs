using System;
using System.ComponentModel;
using System.IO;
using System.Resources;

using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core;

namespace Brimeto.Sally.InstrumentManager
{
	#region Request Class StartTracking
	/// <remarks>
	/// Implementation of CalrivoRequest class StartTracking.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("User will receive tracking events with the specified outputrate.\nTracking runs as a background task, meaning that other commands can be started when it is ongoing.\nIf the other command involves measuring tracking will be paused and resumed again after the command is done.")]
	public class StartTracking_Response: DeviceResponse<StartTracking_Response>
	{
		/// <remarks>
		/// StartTracking method identifier.
		/// </remarks>
		public const System.Byte Id = 3;

		/// <summary>
		/// Instantiate the StartTracking_Response.
		/// </summary>
		public StartTracking_Response(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// StartTracking IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			// A constant false, which matches the DefaultValue attribute above.
			get { return false; }
		}

		/// <remarks>
		/// StartTracking Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// A request and its response share the same Id constant and the same Func_Name.
			// Together with Func_InterfaceId they identify the command.
			get { return StartTracking_Response.Id; }
		}

		/// <remarks>
		/// StartTracking Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "StartTracking"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			// The interface id 14 is the same for every message in this file. Changing it for one
			// class would separate that class from the rest of the group.
			get { return 14; }
		}

		/// <summary>
		/// StartTracking Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes StartTracking_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes StartTracking_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This message carries no payload. Neither reader nor count is used, and parsing
				// is always marked successful.
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class Measure
	/// <remarks>
	/// Implementation of CalrivoRequest class Measure.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("Results in a number of MeasureUpdate events followed by a MeasureComplete when the requested standard deviation has been reached")]
	public class Measure_Request: Brimeto.Types.Devices.DeviceRequest<Measure_Request>
	{
		/// <remarks>
		/// Measure method identifier.
		/// </remarks>
		public const System.Byte Id = 1;

		/// <summary>
		/// Instantiate the Measure_Request.
		/// </summary>
		public Measure_Request(): base()
		{
			// The parameterless constructor sets mode to OneDistance and creates a fresh StdDev,
			// so ToBinaryStream has both fields to write.
			mode = MeasureMode.OneDistance;
			stdDev = new StdDev();
		}

		/// <summary>
		/// Instantiate the Measure_Request with initial values.
		/// </summary>
		public Measure_Request(MeasureMode mode , StdDev stdDev): base()
		{
			// Both arguments are stored exactly as given, with no validation.
			this.mode = mode;
			this.stdDev = stdDev;
		}

		#region Public Properties
		/// <summary>
		/// This is the backing field for Mode and is written as the first field of the payload.
		/// </summary>
		MeasureMode mode;
		/// <remarks>
		/// Measure_Request method parameter.
		/// </remarks>
		[Description(null)]
		public MeasureMode Mode 
		{
			get { return mode; }
			set { mode = value; }
		}
		/// <summary>
		/// This is the backing field for StdDev and is written after mode.
		/// </summary>
		StdDev stdDev;
		/// <remarks>
		/// Measure_Request method parameter.
		/// </remarks>
		[Description("Standard deviation to reach before measurement is complete")]
		public StdDev StdDev 
		{
			get { return stdDev; }
			set { stdDev = value; }
		}

		/// <remarks>
		/// Measure IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// Measure Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This returns the class constant 1, the same value Measure_Response uses.
			get { return Measure_Request.Id; }
		}

		/// <remarks>
		/// Measure Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "Measure"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// Measure Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes Measure_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// Mode is written first, then StdDev. ParseBinaryStream reads them back in this
				// same order, so if the order or the set of fields changes on one side, the other
				// side must change to match.
				CalrivoSerializeRoot.WriteEnum<MeasureMode>(mode, writer);
				stdDev.ToBinaryStream(writer);
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes Measure_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// Fields are read in the order ToBinaryStream writes them: the mode enum first,
				// then the standard deviation.
				MeasureMode _mode = (MeasureMode)CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader);
				mode = _mode;
				StdDev _stdDev;
				// Mode has already been stored at this point. If unpacking StdDev throws, the
				// object keeps the new mode alongside the previous StdDev, and Parsed is set to
				// ParsingFailed.
				Globals.UnPack(reader, out _stdDev);
				stdDev = _stdDev;
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				// Parsed is set before the rethrow, so the object records that parsing failed
				// while the exception still reaches the caller.
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class Measure
	/// <remarks>
	/// Implementation of CalrivoRequest class Measure.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("Results in a number of MeasureUpdate events followed by a MeasureComplete when the requested standard deviation has been reached")]
	public class Measure_Response: DeviceResponse<Measure_Response>
	{
		/// <remarks>
		/// Measure method identifier.
		/// </remarks>
		public const System.Byte Id = 1;

		/// <summary>
		/// Instantiate the Measure_Response.
		/// </summary>
		public Measure_Response(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// Measure IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// Measure Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return Measure_Response.Id; }
		}

		/// <remarks>
		/// Measure Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "Measure"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// Measure Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes Measure_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes Measure_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class StopTracking
	/// <remarks>
	/// Implementation of CalrivoRequest class StopTracking.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("Stops the tracking data output, returns successfull even if not running")]
	public class StopTracking_Request: Brimeto.Types.Devices.DeviceRequest<StopTracking_Request>
	{
		/// <remarks>
		/// StopTracking method identifier.
		/// </remarks>
		public const System.Byte Id = 4;

		/// <summary>
		/// Instantiate the StopTracking_Request.
		/// </summary>
		public StopTracking_Request(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// StopTracking IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// StopTracking Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 4, shared with StopTracking_Response.
			get { return StopTracking_Request.Id; }
		}

		/// <remarks>
		/// StopTracking Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "StopTracking"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// StopTracking Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes StopTracking_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes StopTracking_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This message has no payload, so nothing is read and the message always counts as
				// parsed.
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class StopTracking
	/// <remarks>
	/// Implementation of CalrivoRequest class StopTracking.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("Stops the tracking data output, returns successfull even if not running")]
	public class StopTracking_Response: DeviceResponse<StopTracking_Response>
	{
		/// <remarks>
		/// StopTracking method identifier.
		/// </remarks>
		public const System.Byte Id = 4;

		/// <summary>
		/// Instantiate the StopTracking_Response.
		/// </summary>
		public StopTracking_Response(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// StopTracking IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// StopTracking Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return StopTracking_Response.Id; }
		}

		/// <remarks>
		/// StopTracking Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "StopTracking"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// StopTracking Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes StopTracking_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes StopTracking_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class SetTiltCompensation
	/// <remarks>
	/// Implementation of CalrivoRequest class SetTiltCompensation.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("Turn tilt compensation of angles on or off")]
	public class SetTiltCompensation_Request: Brimeto.Types.Devices.DeviceRequest<SetTiltCompensation_Request>
	{
		/// <remarks>
		/// SetTiltCompensation method identifier.
		/// </remarks>
		public const System.Byte Id = 6;

		/// <summary>
		/// Instantiate the SetTiltCompensation_Request.
		/// </summary>
		public SetTiltCompensation_Request(): base()
		{
			// The default state is On, so a request built without arguments switches compensation
			// on.
			state = State.On;
		}

		/// <summary>
		/// Instantiate the SetTiltCompensation_Request with initial values.
		/// </summary>
		public SetTiltCompensation_Request(State state): base()
		{
			// The given state is stored as is, and ToBinaryStream writes it unchanged.
			this.state = state;
		}

		#region Public Properties
		State state;
		/// <remarks>
		/// SetTiltCompensation_Request method parameter.
		/// </remarks>
		[Description("Turn compensator on or off")]
		public State State 
		{
			get { return state; }
			set { state = value; }
		}

		/// <remarks>
		/// SetTiltCompensation IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// SetTiltCompensation Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 6, shared with SetTiltCompensation_Response.
			get { return SetTiltCompensation_Request.Id; }
		}

		/// <remarks>
		/// SetTiltCompensation Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "SetTiltCompensation"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// SetTiltCompensation Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes SetTiltCompensation_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// The payload is only the State enum. ParseBinaryStream reads it back through
				// ReadEnum, so both sides must use the same enum encoding.
				CalrivoSerializeRoot.WriteEnum<State>(state, writer);
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes SetTiltCompensation_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This reads the single enum that ToBinaryStream writes.
				State _state = (State)CalrivoSerializeRoot.ReadEnum<State>(reader);
				state = _state;
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class SetTiltCompensation
	/// <remarks>
	/// Implementation of CalrivoRequest class SetTiltCompensation.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("Turn tilt compensation of angles on or off")]
	public class SetTiltCompensation_Response: DeviceResponse<SetTiltCompensation_Response>
	{
		/// <remarks>
		/// SetTiltCompensation method identifier.
		/// </remarks>
		public const System.Byte Id = 6;

		/// <summary>
		/// Instantiate the SetTiltCompensation_Response.
		/// </summary>
		public SetTiltCompensation_Response(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// SetTiltCompensation IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// SetTiltCompensation Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return SetTiltCompensation_Response.Id; }
		}

		/// <remarks>
		/// SetTiltCompensation Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "SetTiltCompensation"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// SetTiltCompensation Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes SetTiltCompensation_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes SetTiltCompensation_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class TurnTo
	/// <remarks>
	/// Implementation of CalrivoRequest class TurnTo.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("The instrument turns to the requested position, when done TurnToComplete event is emitted")]
	public class TurnTo_Request: Brimeto.Types.Devices.DeviceRequest<TurnTo_Request>
	{
		/// <remarks>
		/// TurnTo method identifier.
		/// </remarks>
		public const System.Byte Id = 8;

		/// <summary>
		/// Instantiate the TurnTo_Request.
		/// </summary>
		public TurnTo_Request(): base()
		{
			// Each value starts as a default TD64, so a request built without arguments still has
			// all three values ready to serialize.
			accuracy = new Brimeto.Types.TD64();
			hAngle = new Brimeto.Types.TD64();
			vAngle = new Brimeto.Types.TD64();
		}

		/// <summary>
		/// Instantiate the TurnTo_Request with initial values.
		/// </summary>
		public TurnTo_Request(TD64 accuracy , TD64 hAngle , TD64 vAngle): base()
		{
			this.accuracy = accuracy;
			this.hAngle = hAngle;
			this.vAngle = vAngle;
		}

		#region Public Properties
		/// <summary>
		/// Accuracy is the first of the three serialized values. The Description gives it in
		/// radians.
		/// </summary>
		Brimeto.Types.TD64 accuracy;
		/// <remarks>
		/// TurnTo_Request method parameter.
		/// </remarks>
		[Description("Accuracy is expressed in Radians")]
		public Brimeto.Types.TD64 Accuracy 
		{
			get { return accuracy; }
			set { accuracy = value; }
		}
		/// <summary>
		/// The horizontal angle is the second serialized value, in radians per its Description.
		/// </summary>
		Brimeto.Types.TD64 hAngle;
		/// <remarks>
		/// TurnTo_Request method parameter.
		/// </remarks>
		[Description("Horizontal angle expressed in Radians")]
		public Brimeto.Types.TD64 HAngle 
		{
			get { return hAngle; }
			set { hAngle = value; }
		}
		/// <summary>
		/// The vertical angle is the third serialized value, in radians per its Description.
		/// </summary>
		Brimeto.Types.TD64 vAngle;
		/// <remarks>
		/// TurnTo_Request method parameter.
		/// </remarks>
		[Description("Vertical angle expressed in Radians")]
		public Brimeto.Types.TD64 VAngle 
		{
			get { return vAngle; }
			set { vAngle = value; }
		}

		/// <remarks>
		/// TurnTo IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// TurnTo Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 8, shared with TurnTo_Response.
			get { return TurnTo_Request.Id; }
		}

		/// <remarks>
		/// TurnTo Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "TurnTo"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// TurnTo Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes TurnTo_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The three values are written in the order accuracy, horizontal angle, vertical
			// angle, and each one writes itself through DeviceValueType. ParseBinaryStream reads
			// them in this same order, so the two methods must stay aligned.
			try 
			{
				((Brimeto.Types.Devices.DeviceValueType)accuracy).ToBinaryStream(writer);
				((Brimeto.Types.Devices.DeviceValueType)hAngle).ToBinaryStream(writer);
				((Brimeto.Types.Devices.DeviceValueType)vAngle).ToBinaryStream(writer);
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes TurnTo_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// The read order must match ToBinaryStream: accuracy, then HAngle, then VAngle.
				// Each value is assigned to its field only after its own unpack returns, so a
				// failure partway through leaves the earlier fields updated.
				Brimeto.Types.TD64 _accuracy;
				Globals.UnPack(reader, out _accuracy);
				accuracy = _accuracy;
				Brimeto.Types.TD64 _hAngle;
				Globals.UnPack(reader, out _hAngle);
				hAngle = _hAngle;
				Brimeto.Types.TD64 _vAngle;
				Globals.UnPack(reader, out _vAngle);
				vAngle = _vAngle;
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class TurnTo
	/// <remarks>
	/// Implementation of CalrivoRequest class TurnTo.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("The instrument turns to the requested position, when done TurnToComplete event is emitted")]
	public class TurnTo_Response: DeviceResponse<TurnTo_Response>
	{
		/// <remarks>
		/// TurnTo method identifier.
		/// </remarks>
		public const System.Byte Id = 8;

		/// <summary>
		/// Instantiate the TurnTo_Response.
		/// </summary>
		public TurnTo_Response(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// TurnTo IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// TurnTo Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return TurnTo_Response.Id; }
		}

		/// <remarks>
		/// TurnTo Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "TurnTo"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// TurnTo Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes TurnTo_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes TurnTo_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class Stop
	/// <remarks>
	/// Implementation of CalrivoRequest class Stop.
	/// </remarks>
	[Brimeto.Types.Request]
	[System.Obsolete]
	[Description ("Stop ongoing command. An event (which one depends on the current commnd) with status aborted will be received. This is replaced with request specific stop commands.")]
	public class Stop_Request: Brimeto.Types.Devices.DeviceRequest<Stop_Request>
	{
		/// <remarks>
		/// Stop method identifier.
		/// </remarks>
		public const System.Byte Id = 2;

		/// <summary>
		/// Instantiate the Stop_Request.
		/// </summary>
		public Stop_Request(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// Stop IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// Stop Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 2, shared with Stop_Response. Both classes are marked Obsolete, so any
			// use of them produces a compiler warning.
			get { return Stop_Request.Id; }
		}

		/// <remarks>
		/// Stop Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "Stop"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// Stop Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes Stop_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes Stop_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This message has no payload, so nothing is read and the message always counts as
				// parsed.
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class Stop
	/// <remarks>
	/// Implementation of CalrivoRequest class Stop.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("Stop ongoing command. An event (which one depends on the current commnd) with status aborted will be received. This is replaced with request specific stop commands.")]
	[System.Obsolete]
	public class Stop_Response: DeviceResponse<Stop_Response>
	{
		/// <remarks>
		/// Stop method identifier.
		/// </remarks>
		public const System.Byte Id = 2;

		/// <summary>
		/// Instantiate the Stop_Response.
		/// </summary>
		public Stop_Response(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// Stop IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// Stop Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return Stop_Response.Id; }
		}

		/// <remarks>
		/// Stop Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "Stop"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// Stop Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes Stop_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes Stop_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class ChangeFace
	/// <remarks>
	/// Implementation of CalrivoRequest class ChangeFace.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("Turn the instrument to point in the same direction but in the second face (HA = HA+180, VA = 360-VA)")]
	public class ChangeFace_Request: Brimeto.Types.Devices.DeviceRequest<ChangeFace_Request>
	{
		/// <remarks>
		/// ChangeFace method identifier.
		/// </remarks>
		public const System.Byte Id = 9;

		/// <summary>
		/// Instantiate the ChangeFace_Request.
		/// </summary>
		public ChangeFace_Request(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// ChangeFace IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// ChangeFace Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 9, shared with ChangeFace_Response.
			get { return ChangeFace_Request.Id; }
		}

		/// <remarks>
		/// ChangeFace Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "ChangeFace"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// ChangeFace Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes ChangeFace_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes ChangeFace_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This message has no payload, so nothing is read and the message always counts as
				// parsed.
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class ChangeFace
	/// <remarks>
	/// Implementation of CalrivoRequest class ChangeFace.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("Turn the instrument to point in the same direction but in the second face (HA = HA+180, VA = 360-VA)")]
	public class ChangeFace_Response: DeviceResponse<ChangeFace_Response>
	{
		/// <remarks>
		/// ChangeFace method identifier.
		/// </remarks>
		public const System.Byte Id = 9;

		/// <summary>
		/// Instantiate the ChangeFace_Response.
		/// </summary>
		public ChangeFace_Response(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// ChangeFace IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// ChangeFace Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return ChangeFace_Response.Id; }
		}

		/// <remarks>
		/// ChangeFace Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "ChangeFace"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// ChangeFace Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes ChangeFace_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes ChangeFace_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class GetTiltCompensation
	/// <remarks>
	/// Implementation of CalrivoRequest class GetTiltCompensation.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("Query whether tilt compensation is on or off")]
	public class GetTiltCompensation_Request: Brimeto.Types.Devices.DeviceRequest<GetTiltCompensation_Request>
	{
		/// <remarks>
		/// GetTiltCompensation method identifier.
		/// </remarks>
		public const System.Byte Id = 7;

		/// <summary>
		/// Instantiate the GetTiltCompensation_Request.
		/// </summary>
		public GetTiltCompensation_Request(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// GetTiltCompensation IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// GetTiltCompensation Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 7, shared with GetTiltCompensation_Response.
			get { return GetTiltCompensation_Request.Id; }
		}

		/// <remarks>
		/// GetTiltCompensation Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "GetTiltCompensation"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// GetTiltCompensation Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes GetTiltCompensation_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes GetTiltCompensation_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This message has no payload, so nothing is read and the message always counts as
				// parsed.
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class GetTiltCompensation
	/// <remarks>
	/// Implementation of CalrivoRequest class GetTiltCompensation.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("Query whether tilt compensation is on or off")]
	public class GetTiltCompensation_Response: DeviceResponse<GetTiltCompensation_Response>
	{
		/// <remarks>
		/// GetTiltCompensation method identifier.
		/// </remarks>
		public const System.Byte Id = 7;

		/// <summary>
		/// Instantiate the GetTiltCompensation_Response.
		/// </summary>
		public GetTiltCompensation_Response(): base()
		{
			// The default state is On until ParseBinaryStream overwrites it with the value
			// received.
			state = State.On;
		}

		/// <summary>
		/// Instantiate the GetTiltCompensation_Response with initial values.
		/// </summary>
		public GetTiltCompensation_Response(State state): base()
		{
			this.state = state;
		}

		#region Public Properties
		/// <summary>
		/// This holds the compensation state that is parsed from the response payload.
		/// </summary>
		State state;
		/// <remarks>
		/// GetTiltCompensation_Response method parameter.
		/// </remarks>
		[Description(null)]
		public State State 
		{
			get { return state; }
			set { state = value; }
		}

		/// <remarks>
		/// GetTiltCompensation IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// GetTiltCompensation Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return GetTiltCompensation_Response.Id; }
		}

		/// <remarks>
		/// GetTiltCompensation Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "GetTiltCompensation"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// GetTiltCompensation Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes GetTiltCompensation_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// The payload is only the State enum, which mirrors what ParseBinaryStream reads.
				CalrivoSerializeRoot.WriteEnum<State>(state, writer);
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes GetTiltCompensation_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This reads the single State enum written by ToBinaryStream.
				State _state = (State)CalrivoSerializeRoot.ReadEnum<State>(reader);
				state = _state;
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class GetPrismTarget
	/// <remarks>
	/// Implementation of CalrivoRequest class GetPrismTarget.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("Gets active prism target (manual/autolock). Returns an error if target is set to Dr.")]
	public class GetPrismTarget_Request: Brimeto.Types.Devices.DeviceRequest<GetPrismTarget_Request>
	{
		/// <remarks>
		/// GetPrismTarget method identifier.
		/// </remarks>
		public const System.Byte Id = 13;

		/// <summary>
		/// Instantiate the GetPrismTarget_Request.
		/// </summary>
		public GetPrismTarget_Request(): base()
		{
		}

		#region Public Properties
		/// <remarks>
		/// GetPrismTarget IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// GetPrismTarget Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 13, shared with GetPrismTarget_Response.
			get { return GetPrismTarget_Request.Id; }
		}

		/// <remarks>
		/// GetPrismTarget Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "GetPrismTarget"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// GetPrismTarget Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes GetPrismTarget_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes GetPrismTarget_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				// This message has no payload, so nothing is read and the message always counts as
				// parsed.
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class GetPrismTarget
	/// <remarks>
	/// Implementation of CalrivoRequest class GetPrismTarget.
	/// </remarks>
	[Brimeto.Types.Response]
	[Description ("Gets active prism target (manual/autolock). Returns an error if target is set to Dr.")]
	public class GetPrismTarget_Response: DeviceResponse<GetPrismTarget_Response>
	{
		/// <remarks>
		/// GetPrismTarget method identifier.
		/// </remarks>
		public const System.Byte Id = 13;

		/// <summary>
		/// Instantiate the GetPrismTarget_Response.
		/// </summary>
		public GetPrismTarget_Response(): base()
		{
			// A fresh PrismTarget is created so that ToBinaryStream has an object to write when no
			// value has been received or set.
			prismTarget = new PrismTarget();
		}

		/// <summary>
		/// Instantiate the GetPrismTarget_Response with initial values.
		/// </summary>
		public GetPrismTarget_Response(PrismTarget prismTarget): base()
		{
			this.prismTarget = prismTarget;
		}

		#region Public Properties
		/// <summary>
		/// This holds the target that is parsed from the response payload.
		/// </summary>
		PrismTarget prismTarget;
		/// <remarks>
		/// GetPrismTarget_Response method parameter.
		/// </remarks>
		[Description(null)]
		public PrismTarget PrismTarget 
		{
			get { return prismTarget; }
			set { prismTarget = value; }
		}

		/// <remarks>
		/// GetPrismTarget IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// GetPrismTarget Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			get { return GetPrismTarget_Response.Id; }
		}

		/// <remarks>
		/// GetPrismTarget Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "GetPrismTarget"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// GetPrismTarget Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			get { return 0; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes GetPrismTarget_Response contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// The whole payload is the PrismTarget, which writes itself. ParseBinaryStream
				// unpacks it in one step through Globals.UnPack.
				prismTarget.ToBinaryStream(writer);
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes GetPrismTarget_Response contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				PrismTarget _prismTarget;
				// The field is replaced only after unpacking returns, so on failure the previous
				// PrismTarget stays.
				Globals.UnPack(reader, out _prismTarget);
				prismTarget = _prismTarget;
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region Request Class SetActiveTargetDr
	/// <remarks>
	/// Implementation of CalrivoRequest class SetActiveTargetDr.
	/// </remarks>
	[Brimeto.Types.Request]
	[Description ("Sets the active target to Dr")]
	public class SetActiveTargetDr_Request: Brimeto.Types.Devices.DeviceRequest<SetActiveTargetDr_Request>
	{
		/// <remarks>
		/// SetActiveTargetDr method identifier.
		/// </remarks>
		public const System.Byte Id = 10;

		/// <summary>
		/// Instantiate the SetActiveTargetDr_Request.
		/// </summary>
		public SetActiveTargetDr_Request(): base()
		{
			// A fresh DrTarget is created so that ToBinaryStream has an object to write when no
			// value has been set.
			drTarget = new DrTarget();
		}

		/// <summary>
		/// Instantiate the SetActiveTargetDr_Request with initial values.
		/// </summary>
		public SetActiveTargetDr_Request(DrTarget drTarget): base()
		{
			this.drTarget = drTarget;
		}

		#region Public Properties
		/// <summary>
		/// This holds the target that is sent as the whole request payload.
		/// </summary>
		DrTarget drTarget;
		/// <remarks>
		/// SetActiveTargetDr_Request method parameter.
		/// </remarks>
		[Description(null)]
		public DrTarget DrTarget 
		{
			get { return drTarget; }
			set { drTarget = value; }
		}

		/// <remarks>
		/// SetActiveTargetDr IsInternal
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		public override System.Boolean IsInternal 
		{
			get { return false; }
		}

		/// <remarks>
		/// SetActiveTargetDr Func ID
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_Id 
		{
			// This is Id 10 in this file.
			get { return SetActiveTargetDr_Request.Id; }
		}

		/// <remarks>
		/// SetActiveTargetDr Func Name
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.String Func_Name 
		{
			get { return "SetActiveTargetDr"; }
		}

		/// <remarks>
		/// InstrumentManager Interface ID.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override System.Byte Func_InterfaceId 
		{
			get { return 14; }
		}

		/// <summary>
		/// SetActiveTargetDr Default Time-Out
		/// </summary>
		/// <remarks>
		/// Recommended time-out value in seconds.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut 
		{
			// This is the only message here with a nonzero recommended timeout: 5 seconds,
			// according to the remarks. All the others return 0.
			get { return 5; }
		}
		#endregion

		#region Binary to/from Stream 
		/// <remarks>
		/// Serializes SetActiveTargetDr_Request contents to a specified binary stream.
		/// </remarks>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// The whole payload is the DrTarget, which writes itself and is read back through
				// Globals.UnPack.
				drTarget.ToBinaryStream(writer);
			}
			catch (System.Exception) 
			{
				throw;
			}
		}

		/// <remarks>
		/// Serializes SetActiveTargetDr_Request contents from a specified binary stream.
		/// </remarks>
		public override void ParseBinaryStream(BinaryReader reader, System.Int32 count) 
		{
			try 
			{
				DrTarget _drTarget;
				// The field is replaced only after unpacking returns, so on failure the previous
				// DrTarget stays.
				Globals.UnPack(reader, out _drTarget);
				drTarget = _drTarget;
				Parsed = ParsedStatus.Yes;	// Signal that it is parsed OK.
			}
			catch (System.Exception) 
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
		#endregion
	}
	#endregion
}
