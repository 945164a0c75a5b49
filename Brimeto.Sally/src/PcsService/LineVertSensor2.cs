using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Sensor row for vertical 2, used for fine-calibration (incremental angle).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Sensor row for vertical 2, used for fine-calibration (incremental angle).")]
	public class LineVertSensor2:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 779;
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
		public LineVertSensor2( )
		{
			// Row 0 is the default until a value is set or parsed.
			_value = new TU16(0);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public LineVertSensor2(TU16 value)
		{
			_value = value;
		}
		#endregion Constructors 

		#region Properties
		/// <summary>
		/// The line on the ccd sensor we will use for fine code.
		/// </summary>
		[Description("The line on the ccd sensor we will use for fine code.")]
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
			// A constant hash stays consistent with Equals while Value remains settable. All
			// instances share one bucket.
			return 0;
		}

		///<summary>
		///Checks to see if two objects are identical
		///</summary>
		public override bool Equals( object obj )
		{
			if (obj == null)
				return false;
			// Only exact LineVertSensor2 instances compare by value. Anything else uses base
			// equality.
			if (obj.GetType( ) != typeof( LineVertSensor2 ))
				return base.Equals( obj );
			LineVertSensor2 obj1 = (LineVertSensor2) obj;
			if (!_value.Equals( obj1._value ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (LineVertSensor2 a, LineVertSensor2 b)
		{
			// Two nulls are equal. A null left side against a non-null right side is unequal. A
			// null right side reaches Equals and gives false.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (LineVertSensor2 a, LineVertSensor2 b)
		{
			return !(a == b);
		}
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// The write form must match what ParseBinaryStream unpacks.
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
				// Set only after the unpack has succeeded.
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
