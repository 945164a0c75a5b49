using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Sensor row for vertical 1, were we calculate the coarse position (absolut angle).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Sensor row for vertical 1, were we calculate the coarse position (absolut angle).")]
	public class CoarseLineVert1:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 792;
		#endregion VariableAttribute

#region Attributes
		/// <summary>
		/// The row index is a TU16, so it fits in one unsigned 16-bit field (0 to 65535).
		/// </summary>
		private TU16 _value;
#endregion Attributes

		#region Constructors
		/// <summary>
		/// The default constructor.
		/// </summary>
		public CoarseLineVert1( )
		{
			// Row 150 is the default coarse row until a value is set or parsed.
			_value = new TU16(150);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public CoarseLineVert1(TU16 value)
		{
			_value = value;
		}
		#endregion Constructors 

		#region Properties
		/// <summary>
		/// Line on the sensors were we calculate the coarse position.
		/// </summary>
		[Description("Line on the sensors were we calculate the coarse position.")]
		public TU16 Value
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
			// A constant hash stays consistent with Equals even though Value is settable after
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
			// Subclasses and unrelated types use base equality instead of comparing rows.
			if (obj.GetType( ) != typeof( CoarseLineVert1 ))
				return base.Equals( obj );
			CoarseLineVert1 obj1 = (CoarseLineVert1) obj;
			if (!_value.Equals( obj1._value ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (CoarseLineVert1 a, CoarseLineVert1 b)
		{
			// Two nulls are equal. A null left side against a non-null right side is unequal. A
			// null right side reaches Equals, which gives false.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (CoarseLineVert1 a, CoarseLineVert1 b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// Must be written in the same form that ParseBinaryStream unpacks.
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
				// Marked valid only after the unpack succeeds.
				Parsed = ParsedStatus.DataValid;
			}
			catch (Exception e )
			{
				// A failed read is flagged invalid before rethrowing, with the original stack
				// trace kept.
				Parsed = ParsedStatus.DataInvalid;
				throw;
			}
		}




		#endregion Methods
	}
}
