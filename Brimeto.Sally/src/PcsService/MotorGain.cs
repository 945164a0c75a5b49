using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Calibration vale for the motors so they appear to be the same.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Calibration vale for the motors so they appear to be the same.")]
	public class MotorGain:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 784;
		#endregion VariableAttribute

#region Attributes
		/// <summary>
		/// Horizontal gain precedes vertical gain in both the field order and the stream order.
		/// </summary>
		private TD64 _horGain;
		private TD64 _vertGain;
#endregion Attributes

		#region Constructors
		/// <summary>
		/// The default constructor.
		/// </summary>
		public MotorGain( )
		{
			// 1.0 is a neutral gain, so both motors start uncompensated and treated alike until
			// calibration values are set or parsed.
			_horGain = new TD64(1.0);
			_vertGain = new TD64(1.0);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public MotorGain(TD64 horGain, TD64 vertGain)
		{
			_horGain = horGain;
			_vertGain = vertGain;
		}
		#endregion Constructors 

		#region Properties
		/// <summary>
		/// The gain compensation for the horizontal motor.
		/// </summary>
		[Description("The gain compensation for the horizontal motor.")]
		public TD64 HorGain
		{
			get 
			{
				return _horGain;
			}
			set 
			{
				_horGain = value;
			}
		}
		/// <summary>
		/// The gain compensation for the vertical motor.
		/// </summary>
		[Description("The gain compensation for the vertical motor.")]
		public TD64 VertGain
		{
			get 
			{
				return _vertGain;
			}
			set 
			{
				_vertGain = value;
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
			// A constant hash stays consistent with Equals even though both gains can change after
			// the object is hashed. All instances share one bucket.
			return 0;
		}

		///<summary>
		///Checks to see if two objects are identical
		///</summary>
		public override bool Equals( object obj )
		{
			if (obj == null)
				return false;
			// Only exact MotorGain instances compare by field. Other types use base equality.
			if (obj.GetType( ) != typeof( MotorGain ))
				return base.Equals( obj );
			MotorGain obj1 = (MotorGain) obj;
			// Equal only if both the horizontal and the vertical gains match.
			if (!_horGain.Equals( obj1._horGain ))
				return false;
			if (!_vertGain.Equals( obj1._vertGain ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (MotorGain a, MotorGain b)
		{
			// Two nulls are equal. A null left side with a non-null right side is unequal. A null
			// right side reaches Equals and returns false.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (MotorGain a, MotorGain b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// The horizontal-then-vertical order must match ParseBinaryStream, or the two
				// gains are exchanged.
				_horGain.ToBinaryStream(writer);
				_vertGain.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out _horGain);
				Globals.UnPack(reader, out _vertGain);
				// Set only after both gains have unpacked.
				Parsed = ParsedStatus.DataValid;
			}
			catch (Exception e )
			{
				// A failed read is flagged invalid, even partway through, and then rethrown with
				// its original stack trace.
				Parsed = ParsedStatus.DataInvalid;
				throw;
			}
		}




		#endregion Methods
	}
}
