    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Core.XnpInternal;
    using Brimeto.Types;
    using Brimeto.Types.Annotations;
    using Brimeto.Types.Devices;
    using TypeIdType = System.UInt16;

    namespace Brimeto.Sally.Edm
    {
	/// <summary>
	/// Snapshot of the unit's state: power state, measure mode, laser status and measure status.
	/// Each is serialized as an enum.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
	public class EdmStatus : DeviceValueType
	{
		/// <summary>
		/// Assigned type Id for EdmStatus type.
		/// </summary>
		public const TypeIdType TypeId = 0xb04;

		/// <summary>
		/// Now active power state in EDM.
		/// </summary>
		[System.ComponentModel.Description("Now active power state in EDM.")]
		public DevicePowerState DeviceState
		{
			get { return deviceState; }
			set { deviceState = value; }
		}
		private DevicePowerState deviceState;

		/// <summary>
		/// Tells which measure mode that is active, Prism, Dr or Scanning.
		/// </summary>
		[System.ComponentModel.Description("Tells which measure mode that is active, Prism, Dr or Scanning.")]
		public MeasureMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}
		private MeasureMode mode;

		/// <summary>
		/// Information about sender laser status. Is sender on or or not. If off why, Laser alarm? Heating?
		/// </summary>
		[System.ComponentModel.Description("Information about sender laser status. Is sender on or or not. If off why, Laser alarm? Heating?")]
		public SenderLaserStatus LaserStatus
		{
			get { return laserStatus; }
			set { laserStatus = value; }
		}
		private SenderLaserStatus laserStatus;

		/// <summary>
		/// Is EDM already measuring (Busy)?
		/// Is calibration and power valid for measuring?
		/// </summary>
		[System.ComponentModel.Description("Is EDM already measuring (Busy)?\nIs calibration and power valid for measuring?")]
		public MeasureStatus Measure
		{
			get { return measure; }
			set { measure = value; }
		}
		private MeasureStatus measure;


		/// <summary>
		/// EdmStatus Default Constructor
		/// </summary>
		public EdmStatus()
			:base()
		{
			// new DevicePowerState() is the enum value 0. The other three fields start at named
			// members: Prism, On and Idle.
			this.deviceState = new DevicePowerState();
			this.mode = MeasureMode.Prism;
			this.laserStatus = SenderLaserStatus.On;
			this.measure = MeasureStatus.Idle;
		}

		/// <summary>
		/// EdmStatus Constructor including all member variables.
		/// </summary>
		/// <param name="deviceState">Now active power state in EDM.</param>
		/// <param name="mode">Tells which measure mode that is active, Prism, Dr or Scanning.</param>
		/// <param name="laserStatus">Information about sender laser status. Is sender on or or not. If off why, Laser alarm? Heating?</param>
		/// <param name="measure">Is EDM already measuring (Busy)?
		/// Is calibration and power valid for measuring?</param>
		public EdmStatus(
			DevicePowerState deviceState,
			MeasureMode mode,
			SenderLaserStatus laserStatus,
			MeasureStatus measure
			)
			:base()
		{
			this.deviceState = deviceState;
			this.mode = mode;
			this.laserStatus = laserStatus;
			this.measure = measure;
		}

		/// <summary>
		/// Gets the id of the type
		/// </summary>
		public override TypeIdType Type_Id { get { return EdmStatus.TypeId; } }

		/// <summary>
		/// Overrides System.Object.GetHashCode()
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// A constant hash keeps equal instances hashing alike while all four fields stay
			// settable.
			return 0;
		}

		/// <summary>
		/// Overrides System.Object.Equals(Object obj)
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// If parameter cannot be cast to EdmStatus return false.
			if (obj.GetType() != typeof(EdmStatus))
				return base.Equals(obj); // base.Equals returns false
			
			// The exact-type test above keeps subclass instances out of this field-wise
			// comparison.
			EdmStatus p = (EdmStatus) obj;

			if (!this.deviceState.Equals(p.deviceState))
				return false;
			if (!this.mode.Equals(p.mode))
				return false;
			if (!this.laserStatus.Equals(p.laserStatus))
				return false;
			if (!this.measure.Equals(p.measure))
				return false;
					
			return true;
		}

		/// <summary>
		/// Overrides operator ==(EdmStatus a, EdmStatus b)
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator == (EdmStatus a, EdmStatus b) 
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b)) 
			{
				return true;
			}
			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null)) 
			{
				return false;
			}

			return a.Equals(b);
		}
		
		/// <summary>
		/// Overrides operator !=(EdmStatus a, EdmStatus b)
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator != (EdmStatus a, EdmStatus b) 
		{
			return !(a == b);
		}

		/// <summary>
		/// Write this EdmStatus instance to the specific BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The order is power state, mode, laser status, measure status, with nothing
				// marking the fields. ParseBinaryStream reads the same order, so adding a field or
				// reordering them means changing both methods.
				CalrivoSerializeRoot.WriteEnum(this.deviceState, writer);
				CalrivoSerializeRoot.WriteEnum(this.mode, writer);
				CalrivoSerializeRoot.WriteEnum(this.laserStatus, writer);
				CalrivoSerializeRoot.WriteEnum(this.measure, writer);
			}
			catch(System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Set member values of this EdmStatus instance from the data inthe specific BinaryReader.
		/// This method will also set the Parsed state.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				deviceState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				mode = (MeasureMode)CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader);
				laserStatus = (SenderLaserStatus)CalrivoSerializeRoot.ReadEnum<SenderLaserStatus>(reader);
				measure = (MeasureStatus)CalrivoSerializeRoot.ReadEnum<MeasureStatus>(reader);
				// Success is set only after all four enums have been read.
				Parsed = ParsedStatus.Success;
			}
			catch (System.Exception)
			{
				// Enums read before the failure keep their new values, and the exception still
				// propagates.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
