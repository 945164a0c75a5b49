using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;



namespace Brimeto.Core.Battery
{
	/// <file_format>BatteryStatus</file_format>
	[Data]
	[TypeConverter (typeof(ExpandableObjectConverter))]
	public class BatteryStatus : DeviceValueType
	{
		#region Constants

		/// <summary>
		/// Wire type identifier returned by Type_Id. BurstConfig and BurstResult use 0xFA01 and
		/// 0xFA02, so this value is what tells a serialized BatteryStatus apart from them.
		/// </summary>
		public const ushort TypeId = 0x6001;
		#endregion



		#region Fields

		/// <summary>
		/// The declaration order matches the wire order, but only ToBinaryStream and
		/// ParseBinaryStream fix the layout. Reordering fields here changes nothing on the wire.
		/// Reordering lines in either of those methods does.
		/// </summary>
		Ac acLine;
		Flag batteryFlag;
		TU32 batteryLifePercent;
		TU32 batteryLifeTime;
		TU32 batteryFullLifeTime;
		Flag backupBatteryFlag;
		TU32 backupBatteryLifePercent;
		TU32 backupBatteryLifeTime;
		TU32 backupBatteryFullLifeTime;
		TD32 batteryVoltage;
		TD32 batteryCurrent;
		TD32 batteryAverageCurrent;
		TD32 batteryAverageInterval;
		TS32 batterymAHourConsumed;
		TD32 batteryTemperature;
		TD32 backupBatteryVoltage;
		Chemistry batteryChemistry;
		#endregion



		#region Default Constructor

		/// <constructor_def>BatteryStatus</constructor_def>
		public BatteryStatus (

							)
		{
			// A fresh instance reports every enum as its Unknown member and every number as zero.
			// An instance that was never parsed therefore still has a value in every field
			// ToBinaryStream writes.
			acLine = Ac.UnknownAcPower;
			batteryFlag = Flag.UnknownBatteryFlag;
			batteryLifePercent = (TU32)0;
			batteryLifeTime = (TU32)0;
			batteryFullLifeTime = (TU32)0;
			backupBatteryFlag = Flag.UnknownBatteryFlag;
			backupBatteryLifePercent = (TU32)0;
			backupBatteryLifeTime = (TU32)0;
			backupBatteryFullLifeTime = (TU32)0;
			batteryVoltage = (TD32)0;
			batteryCurrent = (TD32)0;
			batteryAverageCurrent = (TD32)0;
			batteryAverageInterval = (TD32)0;
			batterymAHourConsumed = (TS32)0;
			batteryTemperature = (TD32)0;
			backupBatteryVoltage = (TD32)0;
			batteryChemistry = Chemistry.UnknownBatteryChemistry;
			
		}
		#endregion



		#region Full Constructor

		/// <constructor_full>BatteryStatus</constructor_full>
		public BatteryStatus (

			 //Ac acLine - UnknownAcPower
			 Ac acLine,

			 //Flag batteryFlag - UnknownBatteryFlag
			 Flag batteryFlag,

			 //TU32 batteryLifePercent - Percentage of full backup battery charge remaining. This value must be in the range 0 to 100
			 TU32 batteryLifePercent,

			 //TU32 batteryLifeTime - Number of seconds of battery life when at full charge
			 TU32 batteryLifeTime,

			 //TU32 batteryFullLifeTime - Number of seconds of battery life when at full charge
			 TU32 batteryFullLifeTime,

			 //Flag backupBatteryFlag - Backup battery charge status
			 Flag backupBatteryFlag,

			 //TU32 backupBatteryLifePercent - Percentage of full backup battery charge remaining. This value must be in the range 0 to 100
			 TU32 backupBatteryLifePercent,

			 //TU32 backupBatteryLifeTime - Number of seconds of backup battery life remaining
			 TU32 backupBatteryLifeTime,

			 //TU32 backupBatteryFullLifeTime - Number of seconds of backup battery life when at full charge
			 TU32 backupBatteryFullLifeTime,

			 //TD32 batteryVoltage - Amount of battery voltage in volts (V).
			 TD32 batteryVoltage,

			 //TD32 batteryCurrent - Amount of instantaneous current drain in amperes (A)
			 TD32 batteryCurrent,

			 //TD32 batteryAverageCurrent - Short-term average of device current drain (mA). This member can have a value in the range of 0 to 32,767 for charge, or 0 to –32,768 for discharge
			 TD32 batteryAverageCurrent,

			 //TD32 batteryAverageInterval - Time constant in milliseconds (ms) of integration used in reporting BatteryAverageCurrent
			 TD32 batteryAverageInterval,

			 //TS32 batterymAHourConsumed - Long-term cumulative average discharge in milliamperes per hour (mAH). This member can have a value in the range of 0 to –32,768. This value can be reset by charging or changing the batteries
			 TS32 batterymAHourConsumed,

			 //TD32 batteryTemperature - Battery temperature in degrees Celsius.
			 TD32 batteryTemperature,

			 //TD32 backupBatteryVoltage - Backup battery voltage in V.
			 TD32 backupBatteryVoltage,

			 //Chemistry batteryChemistry - UnknownBatteryChemistry
			 Chemistry batteryChemistry
									)
		{
			
			

			// Values are stored as given. Neither this constructor nor the setters check the
			// ranges in the parameter notes, such as 0 to 100 percent or the signed current
			// ranges.
			this.acLine = acLine;
			this.batteryFlag = batteryFlag;
			this.batteryLifePercent = batteryLifePercent;
			this.batteryLifeTime = batteryLifeTime;
			this.batteryFullLifeTime = batteryFullLifeTime;
			this.backupBatteryFlag = backupBatteryFlag;
			this.backupBatteryLifePercent = backupBatteryLifePercent;
			this.backupBatteryLifeTime = backupBatteryLifeTime;
			this.backupBatteryFullLifeTime = backupBatteryFullLifeTime;
			this.batteryVoltage = batteryVoltage;
			this.batteryCurrent = batteryCurrent;
			this.batteryAverageCurrent = batteryAverageCurrent;
			this.batteryAverageInterval = batteryAverageInterval;
			this.batterymAHourConsumed = batterymAHourConsumed;
			this.batteryTemperature = batteryTemperature;
			this.backupBatteryVoltage = backupBatteryVoltage;
			this.batteryChemistry = batteryChemistry;
			
		}
		#endregion


		#region Properties

		/// <table>
		/// <prop_name>AcLine</prop_name>
		/// <prop_desc> UnknownAcPower</prop_desc>
		/// <prop_type>Ac</prop_type>
		/// </table>
		[Description("UnknownAcPower")]
		public Ac AcLine {
			get{ return acLine;}
			set{acLine = value;}
		}
		/// <table>
		/// <prop_name>BatteryFlag</prop_name>
		/// <prop_desc> UnknownBatteryFlag</prop_desc>
		/// <prop_type>Flag</prop_type>
		/// </table>
		[Description("UnknownBatteryFlag")]
		public Flag BatteryFlag {
			get{ return batteryFlag;}
			set{batteryFlag = value;}
		}
		/// <table>
		/// <prop_name>BatteryLifePercent</prop_name>
		/// <prop_desc>Percentage of full backup battery charge remaining. This value must be in the range 0 to 100</prop_desc>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description("Percentage of full backup battery charge remaining. This value must be in the range 0 to 100")]
		public TU32 BatteryLifePercent {
			get{ return batteryLifePercent;}
			set{batteryLifePercent = value;}
		}
		/// <table>
		/// <prop_name>BatteryLifeTime</prop_name>
		/// <prop_desc>Number of seconds of battery life when at full charge</prop_desc>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description("Number of seconds of battery life when at full charge")]
		public TU32 BatteryLifeTime {
			get{ return batteryLifeTime;}
			set{batteryLifeTime = value;}
		}
		/// <table>
		/// <prop_name>BatteryFullLifeTime</prop_name>
		/// <prop_desc>Number of seconds of battery life when at full charge</prop_desc>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description("Number of seconds of battery life when at full charge")]
		public TU32 BatteryFullLifeTime {
			get{ return batteryFullLifeTime;}
			set{batteryFullLifeTime = value;}
		}
		/// <table>
		/// <prop_name>BackupBatteryFlag</prop_name>
		/// <prop_desc>Backup battery charge status</prop_desc>
		/// <prop_type>Flag</prop_type>
		/// </table>
		[Description("Backup battery charge status")]
		public Flag BackupBatteryFlag {
			get{ return backupBatteryFlag;}
			set{backupBatteryFlag = value;}
		}
		/// <table>
		/// <prop_name>BackupBatteryLifePercent</prop_name>
		/// <prop_desc>Percentage of full backup battery charge remaining. This value must be in the range 0 to 100</prop_desc>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description("Percentage of full backup battery charge remaining. This value must be in the range 0 to 100")]
		public TU32 BackupBatteryLifePercent {
			get{ return backupBatteryLifePercent;}
			set{backupBatteryLifePercent = value;}
		}
		/// <table>
		/// <prop_name>BackupBatteryLifeTime</prop_name>
		/// <prop_desc>Number of seconds of backup battery life remaining</prop_desc>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description("Number of seconds of backup battery life remaining")]
		public TU32 BackupBatteryLifeTime {
			get{ return backupBatteryLifeTime;}
			set{backupBatteryLifeTime = value;}
		}
		/// <table>
		/// <prop_name>BackupBatteryFullLifeTime</prop_name>
		/// <prop_desc>Number of seconds of backup battery life when at full charge</prop_desc>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description("Number of seconds of backup battery life when at full charge")]
		public TU32 BackupBatteryFullLifeTime {
			get{ return backupBatteryFullLifeTime;}
			set{backupBatteryFullLifeTime = value;}
		}
		/// <table>
		/// <prop_name>BatteryVoltage</prop_name>
		/// <prop_desc>Amount of battery voltage in volts (V).</prop_desc>
		/// <prop_type>TD32</prop_type>
		/// </table>
		[Description("Amount of battery voltage in volts (V).")]
		public TD32 BatteryVoltage {
			get{ return batteryVoltage;}
			set{batteryVoltage = value;}
		}
		/// <table>
		/// <prop_name>BatteryCurrent</prop_name>
		/// <prop_desc>Amount of instantaneous current drain in amperes (A)</prop_desc>
		/// <prop_type>TD32</prop_type>
		/// </table>
		[Description("Amount of instantaneous current drain in amperes (A)")]
		public TD32 BatteryCurrent {
			get{ return batteryCurrent;}
			set{batteryCurrent = value;}
		}
		/// <table>
		/// <prop_name>BatteryAverageCurrent</prop_name>
		/// <prop_desc>Short-term average of device current drain (mA). This member can have a value in the range of 0 to 32,767 for charge, or 0 to –32,768 for discharge</prop_desc>
		/// <prop_type>TD32</prop_type>
		/// </table>
		[Description("Short-term average of device current drain (mA). This member can have a value in the range of 0 to 32,767 for charge, or 0 to –32,768 for discharge")]
		public TD32 BatteryAverageCurrent {
			get{ return batteryAverageCurrent;}
			set{batteryAverageCurrent = value;}
		}
		/// <table>
		/// <prop_name>BatteryAverageInterval</prop_name>
		/// <prop_desc>Time constant in milliseconds (ms) of integration used in reporting BatteryAverageCurrent</prop_desc>
		/// <prop_type>TD32</prop_type>
		/// </table>
		[Description("Time constant in milliseconds (ms) of integration used in reporting BatteryAverageCurrent")]
		public TD32 BatteryAverageInterval {
			get{ return batteryAverageInterval;}
			set{batteryAverageInterval = value;}
		}
		/// <table>
		/// <prop_name>BatterymAHourConsumed</prop_name>
		/// <prop_desc>Long-term cumulative average discharge in milliamperes per hour (mAH). This member can have a value in the range of 0 to –32,768. This value can be reset by charging or changing the batteries</prop_desc>
		/// <prop_type>TS32</prop_type>
		/// </table>
		[Description("Long-term cumulative average discharge in milliamperes per hour (mAH). This member can have a value in the range of 0 to –32,768. This value can be reset by charging or changing the batteries")]
		public TS32 BatterymAHourConsumed {
			get{ return batterymAHourConsumed;}
			set{batterymAHourConsumed = value;}
		}
		/// <table>
		/// <prop_name>BatteryTemperature</prop_name>
		/// <prop_desc>Battery temperature in degrees Celsius.</prop_desc>
		/// <prop_type>TD32</prop_type>
		/// </table>
		[Description("Battery temperature in degrees Celsius.")]
		public TD32 BatteryTemperature {
			get{ return batteryTemperature;}
			set{batteryTemperature = value;}
		}
		/// <table>
		/// <prop_name>BackupBatteryVoltage</prop_name>
		/// <prop_desc>Backup battery voltage in V.</prop_desc>
		/// <prop_type>TD32</prop_type>
		/// </table>
		[Description("Backup battery voltage in V.")]
		public TD32 BackupBatteryVoltage {
			get{ return backupBatteryVoltage;}
			set{backupBatteryVoltage = value;}
		}
		/// <table>
		/// <prop_name>BatteryChemistry</prop_name>
		/// <prop_desc> UnknownBatteryChemistry</prop_desc>
		/// <prop_type>Chemistry</prop_type>
		/// </table>
		[Description("UnknownBatteryChemistry")]
		public Chemistry BatteryChemistry {
			get{ return batteryChemistry;}
			set{batteryChemistry = value;}
		}
		#endregion


		#region DeviceValueType Members

		public override ushort Type_Id {
			get { return TypeId; }
		}
		#endregion												

		#region Public Methods

		/// <summary>
		/// A constant hash keeps equal instances hashing alike even though every field can be
		/// changed through its setter. The cost is that all BatteryStatus instances share one hash
		/// value in a hash-based collection.
		/// </summary>
		public override int GetHashCode ()
		{
			return 0;
		}
		/// <summary>
		/// Equality is field by field only when obj is exactly BatteryStatus. A derived type fails
		/// the GetType test and goes to base.Equals. Null is never equal.
		/// </summary>
		public override bool Equals (object obj)
		{
		if(obj==null)
			return false;
		if (obj.GetType () == typeof (BatteryStatus))
			{
			BatteryStatus val = (BatteryStatus) obj;
				// Fields are compared in declaration order, and the first mismatch returns false.
				// All seventeen must match for true.
				if (!this.acLine.Equals (val.acLine))
					return false;
				if (!this.batteryFlag.Equals (val.batteryFlag))
					return false;
				if (!this.batteryLifePercent.Equals (val.batteryLifePercent))
					return false;
				if (!this.batteryLifeTime.Equals (val.batteryLifeTime))
					return false;
				if (!this.batteryFullLifeTime.Equals (val.batteryFullLifeTime))
					return false;
				if (!this.backupBatteryFlag.Equals (val.backupBatteryFlag))
					return false;
				if (!this.backupBatteryLifePercent.Equals (val.backupBatteryLifePercent))
					return false;
				if (!this.backupBatteryLifeTime.Equals (val.backupBatteryLifeTime))
					return false;
				if (!this.backupBatteryFullLifeTime.Equals (val.backupBatteryFullLifeTime))
					return false;
				if (!this.batteryVoltage.Equals (val.batteryVoltage))
					return false;
				if (!this.batteryCurrent.Equals (val.batteryCurrent))
					return false;
				if (!this.batteryAverageCurrent.Equals (val.batteryAverageCurrent))
					return false;
				if (!this.batteryAverageInterval.Equals (val.batteryAverageInterval))
					return false;
				if (!this.batterymAHourConsumed.Equals (val.batterymAHourConsumed))
					return false;
				if (!this.batteryTemperature.Equals (val.batteryTemperature))
					return false;
				if (!this.backupBatteryVoltage.Equals (val.backupBatteryVoltage))
					return false;
				if (!this.batteryChemistry.Equals (val.batteryChemistry))
					return false;
	
				return true;
			}
		else
			return base.Equals (obj);

		}
		/// <summary>
		/// Operator Overloading (==)  for BatteryStatus
		/// </summary>
		public static bool operator == (BatteryStatus a, BatteryStatus b)
		{
			// The casts to object compare references, so this operator does not call itself. Two
			// nulls are equal, and a null left side against an instance is not. A null right side
			// reaches Equals, which returns false for null.
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null)
				return false;
			return a.Equals (b);
		}
		/// <summary>
		/// Operator Overloading (!=)  for BatteryStatus
		/// </summary>
		public static bool operator != (BatteryStatus a, BatteryStatus b)
		{
			// Defined as the negation of == so the two operators can never disagree.
			return !(a == b);
		}
		/// <summary>
		/// Writes the seventeen fields back to back with no length or type prefix. The reader has
		/// no other way to locate a field, so the order here must match ParseBinaryStream line for
		/// line. Enums go through WriteEnum and numbers through their own ToBinaryStream.
		/// ParseBinaryStream must use the matching reader for each field.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try {
				CalrivoSerializeRoot.WriteEnum<Ac> (acLine, writer);
				CalrivoSerializeRoot.WriteEnum<Flag> (batteryFlag, writer);
				batteryLifePercent.ToBinaryStream (writer);
				batteryLifeTime.ToBinaryStream (writer);
				batteryFullLifeTime.ToBinaryStream (writer);
				CalrivoSerializeRoot.WriteEnum<Flag> (backupBatteryFlag, writer);
				backupBatteryLifePercent.ToBinaryStream (writer);
				backupBatteryLifeTime.ToBinaryStream (writer);
				backupBatteryFullLifeTime.ToBinaryStream (writer);
				batteryVoltage.ToBinaryStream (writer);
				batteryCurrent.ToBinaryStream (writer);
				batteryAverageCurrent.ToBinaryStream (writer);
				batteryAverageInterval.ToBinaryStream (writer);
				batterymAHourConsumed.ToBinaryStream (writer);
				batteryTemperature.ToBinaryStream (writer);
				backupBatteryVoltage.ToBinaryStream (writer);
				CalrivoSerializeRoot.WriteEnum<Chemistry> (batteryChemistry, writer);
	
			} catch (Exception ) {
				// Rethrows with the original stack. The fields before the failing one have already
				// gone to the writer.
				throw;
			}	

		}
		/// <summary>
		/// Reads the fields in the same order ToBinaryStream writes them. Each enum is read with
		/// ReadEnum and each number with UnPack, mirroring the writer.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try {

				// Each read replaces its field at once. A failure partway leaves the earlier
				// fields holding new values and the later ones their old values.
				acLine = (Ac) CalrivoSerializeRoot.ReadEnum<Ac> (reader);
				batteryFlag = (Flag) CalrivoSerializeRoot.ReadEnum<Flag> (reader);
				// The out parameter guarantees the field is assigned whenever UnPack returns
				// normally.
				Globals.UnPack<TU32> (reader, out batteryLifePercent);
				Globals.UnPack<TU32> (reader, out batteryLifeTime);
				Globals.UnPack<TU32> (reader, out batteryFullLifeTime);
				backupBatteryFlag = (Flag) CalrivoSerializeRoot.ReadEnum<Flag> (reader);
				Globals.UnPack<TU32> (reader, out backupBatteryLifePercent);
				Globals.UnPack<TU32> (reader, out backupBatteryLifeTime);
				Globals.UnPack<TU32> (reader, out backupBatteryFullLifeTime);
				Globals.UnPack<TD32> (reader, out batteryVoltage);
				Globals.UnPack<TD32> (reader, out batteryCurrent);
				Globals.UnPack<TD32> (reader, out batteryAverageCurrent);
				Globals.UnPack<TD32> (reader, out batteryAverageInterval);
				Globals.UnPack<TS32> (reader, out batterymAHourConsumed);
				Globals.UnPack<TD32> (reader, out batteryTemperature);
				Globals.UnPack<TD32> (reader, out backupBatteryVoltage);
				batteryChemistry = (Chemistry) CalrivoSerializeRoot.ReadEnum<Chemistry> (reader);
	

				// Full is set only after the last field has been read.
				this.Parsed = ParsedStatus.Full;
			} catch (Exception ) {
				// The instance is marked before rethrowing, so a caller that catches the exception
				// can still see that parsing failed.
				this.Parsed = ParsedStatus.Error;
				throw;
			}

		}
		#endregion
	}
}
