using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Reference angle for horizontal angle. Sets the zero-angle were we want it.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Reference angle for horizontal angle. Sets the zero-angle were we want it.")]
	public class HorRefAngleProduction:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 801;
		#endregion VariableAttribute

#region Attributes
		/// <summary>
		/// The reference angle is a TD64 and travels as one 64-bit floating-point field.
		/// </summary>
		private TD64 _value;
#endregion Attributes

		#region Constructors
		/// <summary>
		/// The default constructor.
		/// </summary>
		public HorRefAngleProduction( )
		{
			// Defaults to 0.0 until a reference is set or parsed.
			_value = new TD64(0.0);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public HorRefAngleProduction(TD64 value)
		{
			_value = value;
		}
		#endregion Constructors 

		#region Properties
		[Description("")]
		public TD64 Value
		{
			get 
			{
				return _value;
			}
			set 
			{
				_value = value;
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
			// A constant hash stays consistent with Equals even though Value can change after
			// hashing. Every instance shares one bucket.
			return 0;
		}

		///<summary>
		///Checks to see if two objects are identical
		///</summary>
		public override bool Equals( object obj )
		{
			if (obj == null)
				return false;
			// Other runtime types, including subclasses, fall back to base equality.
			if (obj.GetType( ) != typeof( HorRefAngleProduction ))
				return base.Equals( obj );
			HorRefAngleProduction obj1 = (HorRefAngleProduction) obj;
			// The angles are compared through TD64.Equals, so values produced by different
			// arithmetic may not compare equal.
			if (!_value.Equals( obj1._value ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (HorRefAngleProduction a, HorRefAngleProduction b)
		{
			// Two nulls are equal. A null left side with a non-null right side is unequal. A null
			// right side reaches Equals, which returns false.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (HorRefAngleProduction a, HorRefAngleProduction b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// Must be written in the same form that ParseBinaryStream reads back.
				_value.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out _value);
				// Marked valid only once the unpack succeeds.
				Parsed = ParsedStatus.DataValid;
			}
			catch (Exception e )
			{
				// A failed read is flagged invalid before rethrowing. The bare throw keeps the
				// original stack trace.
				Parsed = ParsedStatus.DataInvalid;
				throw;
			}
		}




		#endregion Methods
	}
}
