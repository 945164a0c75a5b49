/*
 * Exposes one AutomaticExposureControlSettings value as variable 6973 and moves it to and from a
 * binary stream. The settings object does its own writing, and Globals.UnPack does the reading.
 * Equality looks only at the settings. Parsed records whether the last parse succeeded or failed.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;


namespace Brimeto.Sally.CameraS
{
	/// <summary>This variable contains Base value for the automatic exposure control (brightness). For a description of the algorithm see section 4.5 in the OV5642 datasheet.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Sets the base value for the automatic exposure control (brightness). For a description of the algorithm see section 4.5 in the OV5642 datasheet.")]

	public class Var_AutomaticExposureControlTargetPlum : VariableType
	{
		#region Fields
		/// <summary>
		/// Id used by Variable_Id; the exposure target classes share everything except this value.
		/// </summary>
		public const ushort VariableId = 6973;
		AutomaticExposureControlSettings settings;
		#endregion
		#region Constructors
		public Var_AutomaticExposureControlTargetPlum()
		{
			settings = new AutomaticExposureControlSettings();
		}
		public Var_AutomaticExposureControlTargetPlum(AutomaticExposureControlSettings settings)
		{
			this.settings = settings;
		}
		#endregion
		#region Public Members
		[Description("Thresholds for the automatic exposure control algorithm")]
		public AutomaticExposureControlSettings Settings { get { return settings; } set { settings = value; } }
		#endregion
		#region Overridable Methods
		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 0x01; } }
		public override byte Func_InterfaceId { get { return 0x1b; } }
		/// <summary>
		/// Always zero, so every instance hashes alike and the hash cannot disagree with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// The comparison runs only when the runtime type is exactly this class, and it relies on
		/// the settings type's Equals; other types are handled by base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Var_AutomaticExposureControlTargetPlum))
			{
				Var_AutomaticExposureControlTargetPlum var = (Var_AutomaticExposureControlTargetPlum)obj;

				if (!this.settings.Equals(var.settings))
					return false;

				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>
		/// Both null gives true, and null on the left alone gives false. Otherwise Equals is used,
		/// and it also returns false when the right side is null.
		/// </summary>
		public static bool operator ==(Var_AutomaticExposureControlTargetPlum a, Var_AutomaticExposureControlTargetPlum b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null && (object)b != null)
				return false;

			return a.Equals(b);
		}
		public static bool operator !=(Var_AutomaticExposureControlTargetPlum a, Var_AutomaticExposureControlTargetPlum b)
		{
			return !(a == b);
		}
		/// ToBinaryStrearm
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Output is whatever the settings object emits, so changing that type changes this
				// variable's binary form too.
				settings.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// ParseBinaryStream
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The settings field is replaced through the out argument, and success is only
				// recorded after the read completes.
				Globals.UnPack(reader, out settings);
				Parsed = ParsedStatus.COMPLETE;
			}
			catch (Exception)
			{
				// The status is set to FAILED first and the exception is rethrown afterwards, so
				// the failure is never swallowed.
				Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
}
