/*
 * Groups five WhiteBalanceModeSettings values, named tele, meas, over, pano and plum, into the
 * variable with id 6966. Equals compares all five, ToBinaryStream writes them and
 * ParseBinaryStream reads them, each in the same fixed order, and that order is the variable's
 * binary layout. Unlike the other variables here it reports Category 0x40, but it shares
 * Func_InterfaceId 0x1b with them.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;


namespace Brimeto.Sally.CameraS
{
	/// <summary>This variable contains the Settingss used for white balance mode Light Bulb.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Contains the Settingss used for white balance mode Light Bulb")]
	public class Var_WhiteBalanceSettings_LightBulb : VariableType
	{
		#region Fields
		public const ushort VariableId = 6966;
		/// <summary>
		/// The field order tele, meas, over, pano, plum is used by every method below. Any new
		/// entry must be added at the same position in the constructors, Equals, ToBinaryStream and
		/// ParseBinaryStream.
		/// </summary>
		WhiteBalanceModeSettings teleCameraSettings, measCameraSettings, overCameraSettings, panoCameraSettings, plumCameraSettings;
		#endregion
		#region Constructors
		/// <summary>
		/// Gives each slot its own fresh settings object, so none is null when Equals or
		/// ToBinaryStream dereferences it.
		/// </summary>
		public Var_WhiteBalanceSettings_LightBulb()
		{
			teleCameraSettings = new WhiteBalanceModeSettings();
			measCameraSettings = new WhiteBalanceModeSettings();
			overCameraSettings = new WhiteBalanceModeSettings();
			panoCameraSettings = new WhiteBalanceModeSettings();
			plumCameraSettings = new WhiteBalanceModeSettings();
		}
		/// <summary>
		/// Stores the five references as given, with no null check, so a null argument surfaces
		/// later when that slot is compared or written.
		/// </summary>
		public Var_WhiteBalanceSettings_LightBulb(WhiteBalanceModeSettings teleCameraSettings, WhiteBalanceModeSettings measCameraSettings, WhiteBalanceModeSettings overCameraSettings, WhiteBalanceModeSettings panoCameraSettings, WhiteBalanceModeSettings plumCameraSettings)
		{
			this.teleCameraSettings = teleCameraSettings;
			this.measCameraSettings = measCameraSettings;
			this.overCameraSettings = overCameraSettings;
			this.panoCameraSettings = panoCameraSettings;
			this.plumCameraSettings = plumCameraSettings;
		}
		#endregion
		#region Public Members
		[Description("")]
		public WhiteBalanceModeSettings TeleCameraSettings { get { return teleCameraSettings; } set { teleCameraSettings = value; } }
		[Description("")]
		public WhiteBalanceModeSettings MeasCameraSettings { get { return measCameraSettings; } set { measCameraSettings = value; } }
		[Description("")]
		public WhiteBalanceModeSettings OverCameraSettings { get { return overCameraSettings; } set { overCameraSettings = value; } }
		[Description("")]
		public WhiteBalanceModeSettings PanoCameraSettings { get { return panoCameraSettings; } set { panoCameraSettings = value; } }
		[Description("")]
		public WhiteBalanceModeSettings PlumCameraSettings { get { return plumCameraSettings; } set { plumCameraSettings = value; } }
		#endregion
		#region Overridable Methods
		public override ushort Variable_Id { get { return VariableId; } }
		/// <summary>
		/// This variable uses 0x40, while the exposure, extrinsic, plummet and compensation
		/// variables use 0x01.
		/// </summary>
		public override ushort Category { get { return 0x40; } }
		public override byte Func_InterfaceId { get { return 0x1b; } }
		/// <summary>
		/// A constant hash keeps every instance consistent with Equals even as the five slots
		/// change.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Only an object of exactly this type is compared here. Slots are checked in order,
			// and the first mismatch returns false; for example, differing meas settings return
			// false without looking at over, pano or plum.
			if (obj.GetType() == typeof(Var_WhiteBalanceSettings_LightBulb))
			{
				Var_WhiteBalanceSettings_LightBulb var = (Var_WhiteBalanceSettings_LightBulb)obj;

				if (!this.teleCameraSettings.Equals(var.teleCameraSettings))
					return false;

				if (!this.measCameraSettings.Equals(var.measCameraSettings))
					return false;

				if (!this.overCameraSettings.Equals(var.overCameraSettings))
					return false;

				if (!this.panoCameraSettings.Equals(var.panoCameraSettings))
					return false;

				if (!this.plumCameraSettings.Equals(var.plumCameraSettings))
					return false;

				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>
		/// Two nulls are equal, and a null left side is unequal to anything else; otherwise Equals
		/// decides.
		/// </summary>
		public static bool operator ==(Var_WhiteBalanceSettings_LightBulb a, Var_WhiteBalanceSettings_LightBulb b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null && (object)b != null)
				return false;

			return a.Equals(b);
		}
		public static bool operator !=(Var_WhiteBalanceSettings_LightBulb a, Var_WhiteBalanceSettings_LightBulb b)
		{
			return !(a == b);
		}
		/// ToBinaryStrearm
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Writes five consecutive blocks, one per slot. Reordering these lines changes the
				// layout, and ParseBinaryStream would then assign each block to the wrong field.
				teleCameraSettings.ToBinaryStream(writer);
				measCameraSettings.ToBinaryStream(writer);
				overCameraSettings.ToBinaryStream(writer);
				panoCameraSettings.ToBinaryStream(writer);
				plumCameraSettings.ToBinaryStream(writer);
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
				// Reads the five blocks back in write order. A failure partway through leaves the
				// earlier slots already replaced, while Parsed becomes FAILED.
				Globals.UnPack(reader, out teleCameraSettings);
				Globals.UnPack(reader, out measCameraSettings);
				Globals.UnPack(reader, out overCameraSettings);
				Globals.UnPack(reader, out panoCameraSettings);
				Globals.UnPack(reader, out plumCameraSettings);
				Parsed = ParsedStatus.COMPLETE;
			}
			catch (Exception)
			{
				// The status is marked first and the exception is then rethrown, so the caller
				// still receives the original error.
				Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
}
