/*
 * Carries one white balance settings record per camera (tele, meas, over, pano and plum) for the
 * daylight mode, as device variable 6964 with category 64 on interface 0x1B. ToBinaryStream and
 * ParseBinaryStream move the five records as one block in a fixed camera order, and both must keep
 * that order or every later record is misread. Equals requires all five records to match, and the
 * == and != operators defer to it. Apart from its id and description, the class is laid out like
 * the Cloudy variant.
 */
using System;
using Brimeto.Types.Devices;

using System.ComponentModel;

namespace Brimeto.Sally.CameraS
{
	[Types.Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Contains the Settingss used for white balance mode daylight")]
	public class Var_WhiteBalanceSettings_Daylight : Types.Devices.VariableType
	{
		/// <summary>
		/// The primary Id of the Variable.
		/// </summary>
		public const ushort VariableId = 6964;

		#region private Members

		private WhiteBalanceModeSettings		teleCameraSettings;
		private WhiteBalanceModeSettings		measCameraSettings;
		private WhiteBalanceModeSettings		overCameraSettings;
		private WhiteBalanceModeSettings		panoCameraSettings;
		private WhiteBalanceModeSettings		plumCameraSettings;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates a separate new record per camera, so the fields are never null and no two
		/// cameras share a record.
		/// </summary>
		public Var_WhiteBalanceSettings_Daylight()
		{
			teleCameraSettings			= new CameraS.WhiteBalanceModeSettings();
			measCameraSettings			= new CameraS.WhiteBalanceModeSettings();
			overCameraSettings			= new CameraS.WhiteBalanceModeSettings();
			panoCameraSettings			= new CameraS.WhiteBalanceModeSettings();
			plumCameraSettings			= new CameraS.WhiteBalanceModeSettings();

		}
		
		/// <summary>
		/// Parameters follow wire order; the references are stored directly, so later changes to a
		/// passed record show up here, and a null argument is kept as is.
		/// </summary>
		public Var_WhiteBalanceSettings_Daylight(WhiteBalanceModeSettings teleCameraSettings, WhiteBalanceModeSettings measCameraSettings, WhiteBalanceModeSettings overCameraSettings, WhiteBalanceModeSettings panoCameraSettings, WhiteBalanceModeSettings plumCameraSettings)
		{
			this.teleCameraSettings = teleCameraSettings;
			this.measCameraSettings = measCameraSettings;
			this.overCameraSettings = overCameraSettings;
			this.panoCameraSettings = panoCameraSettings;
			this.plumCameraSettings = plumCameraSettings;
		}
		#endregion

	
		#region Properties

		[Description(null)]
		public WhiteBalanceModeSettings TeleCameraSettings
		{
			get { return teleCameraSettings; }
			set { teleCameraSettings = value; }
		}

		[Description(null)]
		public WhiteBalanceModeSettings MeasCameraSettings
		{
			get { return measCameraSettings; }
			set { measCameraSettings = value; }
		}

		[Description(null)]
		public WhiteBalanceModeSettings OverCameraSettings
		{
			get { return overCameraSettings; }
			set { overCameraSettings = value; }
		}

		[Description(null)]
		public WhiteBalanceModeSettings PanoCameraSettings
		{
			get { return panoCameraSettings; }
			set { panoCameraSettings = value; }
		}

		[Description(null)]
		public WhiteBalanceModeSettings PlumCameraSettings
		{
			get { return plumCameraSettings; }
			set { plumCameraSettings = value; }
		}


		/// <summary>
		/// Returns the  Id for This Variable.
		/// </summary>
		public override ushort Variable_Id
		{
			get { return VariableId; }
		}

		/// <summary>
		/// Returns the category for This Variable.
		/// </summary>
		public override ushort Category
		{
			// Same category value as the Cloudy variant.
			get { return 64; }
		}
		/// <summary>
		/// Returns the Function ID / Interface ID this Variable is registered on.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 0x1B; }
		}	
		#endregion
        
		#region Equals and HashCode

        /// <summary>
        /// The constant 0 means every instance hashes alike, which satisfies the rule that equal
        /// objects share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Only an exact type match compares fields; derived types and other objects are left
			// to base.Equals.
			if (obj.GetType() == typeof(Var_WhiteBalanceSettings_Daylight))
			{
				Var_WhiteBalanceSettings_Daylight o = (Var_WhiteBalanceSettings_Daylight)obj;
				// Returns false at the first differing camera record, checked in wire order; each
				// field must be non-null because its own Equals is called.
				if (teleCameraSettings.Equals(o.teleCameraSettings) == false) return false;
				if (measCameraSettings.Equals(o.measCameraSettings) == false) return false;
				if (overCameraSettings.Equals(o.overCameraSettings) == false) return false;
				if (panoCameraSettings.Equals(o.panoCameraSettings) == false) return false;
				if (plumCameraSettings.Equals(o.plumCameraSettings) == false) return false;

				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_WhiteBalanceSettings_Daylight a, Var_WhiteBalanceSettings_Daylight b)
		{
			// Both null gives true and a null left side gives false; a null right side is handled
			// by Equals returning false.
			if (((object)a == null) && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_WhiteBalanceSettings_Daylight a, Var_WhiteBalanceSettings_Daylight b)
		{
			return !(a == b);
		}

		#endregion

		#region AvailableDataVariant operations

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The order tele, meas, over, pano, plum is the binary layout and must match the
				// reads in ParseBinaryStream.
				teleCameraSettings.ToBinaryStream(writer);
				measCameraSettings.ToBinaryStream(writer);
				overCameraSettings.ToBinaryStream(writer);
				panoCameraSettings.ToBinaryStream(writer);
				plumCameraSettings.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// The exception leaves unchanged, keeping the writer's original stack trace for
				// the caller.
				throw;
			}
		}
		
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Every UnPack reads exactly one record, so inserting, dropping or reordering a
				// call shifts all later cameras.
				Brimeto.Types.Globals.UnPack<Brimeto.Sally.CameraS.WhiteBalanceModeSettings>(reader, out teleCameraSettings);
				Brimeto.Types.Globals.UnPack<Brimeto.Sally.CameraS.WhiteBalanceModeSettings>(reader, out measCameraSettings);
				Brimeto.Types.Globals.UnPack<Brimeto.Sally.CameraS.WhiteBalanceModeSettings>(reader, out overCameraSettings);
				Brimeto.Types.Globals.UnPack<Brimeto.Sally.CameraS.WhiteBalanceModeSettings>(reader, out panoCameraSettings);
				Brimeto.Types.Globals.UnPack<Brimeto.Sally.CameraS.WhiteBalanceModeSettings>(reader, out plumCameraSettings);
				// Reached only when all five records parsed without an exception.
				Parsed = Types.ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Any failed read records the Error status before the exception propagates to the
				// caller.
				Parsed = Types.ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
}
