/*
 * Holds a burst-test configuration of four values and converts it to and from a binary stream:
 * Count and Flags are TU32, MinValue and MaxValue are TU16. ToBinaryStream writes the fields in
 * declaration order and ParseBinaryStream reads them back in that same order, so the two methods
 * must change together. Equality compares all four fields and backs the == and != operators,
 * alongside a constant hash code.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;



namespace Brimeto.Core.BurstTest
{
	/// <file_format>BurstConfig</file_format>
	[Data]
	[TypeConverter (typeof(ExpandableObjectConverter))]
	public class BurstConfig : DeviceValueType
	{
		#region Constants

		/// <summary>
		/// Differs from BurstResult's 0xFA02 and is reported through Type_Id.
		/// </summary>
		public const ushort TypeId = 0xFA01;
		#endregion



		#region Fields

		TU32 count;
		TU32 flags;
		TU16 minValue;
		TU16 maxValue;
		#endregion



		#region Default Constructor

		/// <constructor_def>BurstConfig</constructor_def>
		public BurstConfig (

							)
		{
			count = new TU32 ();
			flags = new TU32 ();
			minValue = new TU16 ();
			maxValue = new TU16 ();
			
		}
		#endregion



		#region Full Constructor

		/// <constructor_full>BurstConfig</constructor_full>
		public BurstConfig (

			 //TU32 count - DWORDMAX continouse
			 TU32 count,

			 TU32 flags,

			 TU16 minValue,

			 TU16 maxValue
									)
		{
			
			

			this.count = count;
			this.flags = flags;
			this.minValue = minValue;
			this.maxValue = maxValue;
			
		}
		#endregion


		#region Properties

		/// <table>
		/// <prop_name>Count</prop_name>
		/// <prop_desc>DWORDMAX continouse</prop_desc>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description("DWORDMAX continouse")]
		public TU32 Count {
			get{ return count;}
			set{count = value;}
		}
		/// <table>
		/// <prop_name>Flags</prop_name>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description(null)]
		public TU32 Flags {
			get{ return flags;}
			set{flags = value;}
		}
		/// <table>
		/// <prop_name>MinValue</prop_name>
		/// <prop_type>TU16</prop_type>
		/// </table>
		[Description(null)]
		public TU16 MinValue {
			get{ return minValue;}
			set{minValue = value;}
		}
		/// <table>
		/// <prop_name>MaxValue</prop_name>
		/// <prop_type>TU16</prop_type>
		/// </table>
		[Description(null)]
		public TU16 MaxValue {
			get{ return maxValue;}
			set{maxValue = value;}
		}
		#endregion


		#region DeviceValueType Members

		public override ushort Type_Id {
			get { return TypeId; }
		}
		#endregion												

		#region Public Methods

		/// <summary>
		/// Every instance hashes to 0, so instances that compare equal always share a hash code.
		/// </summary>
		public override int GetHashCode ()
		{
			return 0;
		}
		/// <summary>
		/// Two configs are equal only when the other object is exactly BurstConfig and all four
		/// fields match. For example, configs that differ only in MaxValue pass three checks and
		/// return false at the last one. Any other type goes to the base Equals.
		/// </summary>
		public override bool Equals (object obj)
		{
		if(obj==null)
			return false;
		if (obj.GetType () == typeof (BurstConfig))
			{
			BurstConfig val = (BurstConfig) obj;
				if (!this.count.Equals (val.count))
					return false;
				if (!this.flags.Equals (val.flags))
					return false;
				if (!this.minValue.Equals (val.minValue))
					return false;
				if (!this.maxValue.Equals (val.maxValue))
					return false;
	
				return true;
			}
		else
			return base.Equals (obj);

		}
		/// <summary>
		/// Operator Overloading (==)  for BurstConfig
		/// </summary>
		public static bool operator == (BurstConfig a, BurstConfig b)
		{
			// Two nulls are equal, and a null left side against a non-null right side is unequal;
			// a null right side reaches Equals, which returns false.
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null)
				return false;
			return a.Equals (b);
		}
		/// <summary>
		/// Operator Overloading (!=)  for BurstConfig
		/// </summary>
		public static bool operator != (BurstConfig a, BurstConfig b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try {
				count.ToBinaryStream (writer);
				flags.ToBinaryStream (writer);
				minValue.ToBinaryStream (writer);
				maxValue.ToBinaryStream (writer);
	
			} catch (Exception ) {
				throw;
			}	

		}
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try {

				// The int parameter is also named count, so this. is what sends the unpacked value
				// into the field rather than the parameter.
				Globals.UnPack<TU32> (reader, out this.count);
				Globals.UnPack<TU32> (reader, out flags);
				Globals.UnPack<TU16> (reader, out minValue);
				Globals.UnPack<TU16> (reader, out maxValue);
	

				// Reached only after all four values unpack; any exception marks the object Error
				// and is rethrown.
				this.Parsed = ParsedStatus.Full;
			} catch (Exception ) {
				this.Parsed = ParsedStatus.Error;
				throw;
			}

		}
		#endregion
	}
}
