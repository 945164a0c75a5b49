using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Sensor row for vertical 1, used for fine-calibration (incremental angle).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Sensor row for vertical 1, used for fine-calibration (incremental angle).")]
	public class LineVertSensor1:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 778;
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
		public LineVertSensor1( )
		{
			// Row 0 is the default until a value is set or parsed.
			_value = new TU16(0);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public LineVertSensor1(TU16 value)
		{
			_value = value;
		}
		#endregion Constructors 

		#region Properties
		/// <summary>
		/// The line on the ccd sensor we will use for fine code
		/// </summary>
		[Description("The line on the ccd sensor we will use for fine code")]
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
			// A constant hash stays consistent with Equals even if Value changes after the object
			// is hashed. Every instance shares one bucket.
			return 0;
		}

		///<summary>
		///Checks to see if two objects are identical
		///</summary>
		public override bool Equals( object obj )
		{
			if (obj == null)
				return false;
			// Subclasses and unrelated types fall back to base equality instead of comparing rows.
			if (obj.GetType( ) != typeof( LineVertSensor1 ))
				return base.Equals( obj );
			LineVertSensor1 obj1 = (LineVertSensor1) obj;
			if (!_value.Equals( obj1._value ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (LineVertSensor1 a, LineVertSensor1 b)
		{
			// Both null is equal. Only the left null is unequal. Only the right null reaches
			// Equals, which returns false.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (LineVertSensor1 a, LineVertSensor1 b)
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
				// Marked valid only after the unpack succeeds.
				Parsed = ParsedStatus.DataValid;
			}
			catch (Exception e )
			{
				// Flagged invalid on any read failure, then rethrown unchanged.
				Parsed = ParsedStatus.DataInvalid;
				throw;
			}
		}




		#endregion Methods
	}
}
