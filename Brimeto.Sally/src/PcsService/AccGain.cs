using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// The gain of the accelerometers. The measured value is multiplied with this value to get
	/// rad/s/s. When 0.0 it's uncalibrated.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("The gain of the accelerometers. The measured value is multiplied with this value to get rad/s/s. When 0.0 it's uncalibrated.")]
	public class AccGain:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 783;
		#endregion VariableAttribute

#region Attributes
		/// <summary>
		/// Two TD64 fields, always serialized in this order: accelerometer 1, then accelerometer 2.
		/// </summary>
		private TD64 _acc1Gain;
		private TD64 _acc2Gain;
#endregion Attributes

		#region Constructors
		/// <summary>
		/// The default constructor.
		/// </summary>
		public AccGain( )
		{
			// A gain of 0.0 means uncalibrated. Any reading multiplied by it gives 0 rad/s/s. For
			// example, once a gain of 0.002 is set, a reading of 500 gives 1.0 rad/s/s.
			_acc1Gain = new TD64(0.0);
			_acc2Gain = new TD64(0.0);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public AccGain(TD64 acc1Gain, TD64 acc2Gain)
		{
			_acc1Gain = acc1Gain;
			_acc2Gain = acc2Gain;
		}
		#endregion Constructors 

		#region Properties
		/// <summary>
		/// The gain of accelerometer 1
		/// </summary>
		[Description("The gain of accelerometer 1")]
		public TD64 Acc1Gain
		{
			get 
			{
				return _acc1Gain;
			}
			set 
			{
				_acc1Gain = value;
			}
		}
		/// <summary>
		/// The gain of accelerometer 2
		/// </summary>
		[Description("The gain of accelerometer 2")]
		public TD64 Acc2Gain
		{
			get 
			{
				return _acc2Gain;
			}
			set 
			{
				_acc2Gain = value;
			}
		}
		#endregion Properties

		#region Methods
		public override ushort Variable_Id
		{
			get { return VariableId; }
		}

		public override ushort Category
		{
			get { return 1; }
		}

		/// <summary>
		/// Specifies the function interface that this variable and its functions are sent on.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 36; }
		}

		///<summary>
		///Provides a constant hashcode
		///</summary>
		public override int GetHashCode( )
		{
			// A constant hash keeps Equals consistent while both gains stay settable. Every
			// instance falls into the same bucket.
			return 0;
		}

		///<summary>
		///Checks to see if two objects are identical
		///</summary>
		public override bool Equals( object obj )
		{
			if (obj == null)
				return false;
			// Only exact AccGain instances are compared gain by gain. Other types fall back to
			// base equality.
			if (obj.GetType( ) != typeof( AccGain ))
				return base.Equals( obj );
			AccGain obj1 = (AccGain) obj;
			// Both gains must match, and the check stops at the first difference.
			if (!_acc1Gain.Equals( obj1._acc1Gain ))
				return false;
			if (!_acc2Gain.Equals( obj1._acc2Gain ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (AccGain a, AccGain b)
		{
			// Null on both sides is equal. Null only on the left is unequal. Null only on the
			// right is handled by Equals.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (AccGain a, AccGain b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// Must mirror the unpack order below. Swapping one side silently exchanges the two
				// gains.
				_acc1Gain.ToBinaryStream(writer);
				_acc2Gain.ToBinaryStream(writer);
			}
			catch (Exception e )
			{
				throw;
			}
		}
		public override void ParseBinaryStream( BinaryReader reader, Int32 count )
		{
			try
			{
				Globals.UnPack(reader, out _acc1Gain);
				Globals.UnPack(reader, out _acc2Gain);
				// Set only after both values have unpacked.
				Parsed = ParsedStatus.DataValid;
			}
			catch (Exception e )
			{
				// Flagged invalid even if the first gain had already been read, then rethrown
				// unchanged.
				Parsed = ParsedStatus.DataInvalid;
				throw;
			}
		}




		#endregion Methods
	}
}
