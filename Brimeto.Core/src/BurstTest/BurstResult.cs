/*
 * Holds a burst-test result made of three TU32 counters (Count, ByteCount, BytesPerSecond) and a
 * TSyncTime Period, with binary serialization, field-wise equality and a Type_Id. The class
 * computes nothing: BytesPerSecond is stored as a constructor, setter or parse supplies it, and is
 * not derived from ByteCount and Period. ParseBinaryStream reads the fields in the order
 * ToBinaryStream writes them, and sets Parsed to Full on success or to Error before rethrowing a
 * failure.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;



namespace Brimeto.Core.BurstTest
{
	/// <file_format>BurstResult</file_format>
	[Data]
	[TypeConverter (typeof(ExpandableObjectConverter))]
	public class BurstResult : DeviceValueType
	{
		#region Constants

		public const ushort TypeId = 0xFA02;
		#endregion



		#region Fields

		TU32 count;
		TU32 byteCount;
		TU32 bytesPerSecond;
		TSyncTime period;
		#endregion



		#region Default Constructor

		/// <constructor_def>BurstResult</constructor_def>
		public BurstResult (

							)
		{
			count = new TU32 ();
			byteCount = new TU32 ();
			bytesPerSecond = new TU32 ();
			// Each field is created with its parameterless constructor, so none is null when
			// ToBinaryStream or Equals calls into it.
			period = new TSyncTime ();
			
		}
		#endregion



		#region Full Constructor

		/// <constructor_full>BurstResult</constructor_full>
		public BurstResult (

			 TU32 count,

			 TU32 byteCount,

			 TU32 bytesPerSecond,

			 TSyncTime period
									)
		{
			
			

			this.count = count;
			this.byteCount = byteCount;
			this.bytesPerSecond = bytesPerSecond;
			this.period = period;
			
		}
		#endregion


		#region Properties

		/// <table>
		/// <prop_name>Count</prop_name>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description(null)]
		public TU32 Count {
			get{ return count;}
			set{count = value;}
		}
		/// <table>
		/// <prop_name>ByteCount</prop_name>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description(null)]
		public TU32 ByteCount {
			get{ return byteCount;}
			set{byteCount = value;}
		}
		/// <table>
		/// <prop_name>BytesPerSecond</prop_name>
		/// <prop_type>TU32</prop_type>
		/// </table>
		[Description(null)]
		public TU32 BytesPerSecond {
			get{ return bytesPerSecond;}
			set{bytesPerSecond = value;}
		}
		/// <table>
		/// <prop_name>Period</prop_name>
		/// <prop_type>TSyncTime</prop_type>
		/// </table>
		[Description(null)]
		public TSyncTime Period {
			get{ return period;}
			set{period = value;}
		}
		#endregion


		#region DeviceValueType Members

		public override ushort Type_Id {
			get { return TypeId; }
		}
		#endregion												

		#region Public Methods

		public override int GetHashCode ()
		{
			return 0;
		}
		/// <summary>
		/// Equal only for an exact BurstResult whose four fields all match, Period included; a
		/// derived or unrelated type falls through to the base Equals.
		/// </summary>
		public override bool Equals (object obj)
		{
		if(obj==null)
			return false;
		if (obj.GetType () == typeof (BurstResult))
			{
			BurstResult val = (BurstResult) obj;
				if (!this.count.Equals (val.count))
					return false;
				if (!this.byteCount.Equals (val.byteCount))
					return false;
				if (!this.bytesPerSecond.Equals (val.bytesPerSecond))
					return false;
				if (!this.period.Equals (val.period))
					return false;
	
				return true;
			}
		else
			return base.Equals (obj);

		}
		/// <summary>
		/// Operator Overloading (==)  for BurstResult
		/// </summary>
		public static bool operator == (BurstResult a, BurstResult b)
		{
			// null == null is true and null == x is false, while x == null reaches Equals, which
			// returns false for null.
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null)
				return false;
			return a.Equals (b);
		}
		/// <summary>
		/// Operator Overloading (!=)  for BurstResult
		/// </summary>
		public static bool operator != (BurstResult a, BurstResult b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try {
				count.ToBinaryStream (writer);
				byteCount.ToBinaryStream (writer);
				bytesPerSecond.ToBinaryStream (writer);
				// Period is written last, and its byte layout is whatever TSyncTime.ToBinaryStream
				// produces.
				period.ToBinaryStream (writer);
	
			} catch (Exception ) {
				throw;
			}	

		}
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try {

				// this.count targets the field because the int parameter count hides it.
				Globals.UnPack<TU32> (reader, out this.count);
				Globals.UnPack<TU32> (reader, out byteCount);
				Globals.UnPack<TU32> (reader, out bytesPerSecond);
				// Read last to mirror the write order; reordering either method would put each
				// following value into the wrong field.
				Globals.UnPack<TSyncTime> (reader, out period);
	

				this.Parsed = ParsedStatus.Full;
			} catch (Exception ) {
				this.Parsed = ParsedStatus.Error;
				throw;
			}

		}
		#endregion
	}
}
