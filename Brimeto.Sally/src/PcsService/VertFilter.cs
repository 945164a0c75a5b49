using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Specifies which type of servo filter to use.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Specifies which type of servo filter to use.")]
	public class VertFilter:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 770;
		#endregion VariableAttribute

#region Attributes
		/// <summary>
		/// Held as a TU32, so it is written and read as one unsigned 32-bit field. The description
		/// allows only 0 to 4, but the setter accepts any value.
		/// </summary>
		private TU32 _value;
#endregion Attributes

		#region Constructors
		/// <summary>
		/// The default constructor.
		/// </summary>
		public VertFilter( )
		{
			// Filter 0 is the default until a value is set or parsed.
			_value = new TU32(0);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public VertFilter(TU32 value)
		{
			_value = value;
		}
		#endregion Constructors 

		#region Properties
		/// <summary>
		/// Use a figure 0 - 4. 3 is for instrument without covvers. 4 is the
		/// performance filters.
		/// </summary>
		[Description("Use a figure 0 - 4. 3 is for instrument without covvers. 4 is the performance filters.")]
		public TU32 Value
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
			// A constant hash stays consistent with Equals even when Value changes after the
			// object is put in a hashed collection. The cost is that all instances share one
			// bucket.
			return 0;
		}

		///<summary>
		///Checks to see if two objects are identical
		///</summary>
		public override bool Equals( object obj )
		{
			if (obj == null)
				return false;
			// Any other runtime type, including a subclass, uses base equality instead of
			// comparing fields.
			if (obj.GetType( ) != typeof( VertFilter ))
				return base.Equals( obj );
			VertFilter obj1 = (VertFilter) obj;
			if (!_value.Equals( obj1._value ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (VertFilter a, VertFilter b)
		{
			// Two nulls are equal. A null left side against a non-null right side is unequal. A
			// null right side goes to Equals, which returns false.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (VertFilter a, VertFilter b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// The write order here must match the unpack order in ParseBinaryStream.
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
				// Marked valid only after the unpack has succeeded.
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
