using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Sensor row for horizontal 2, used for fine-calibration (incremental angle).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Sensor row for horizontal 2, used for fine-calibration (incremental angle).")]
	public class LineHorSensor2:VariableType
	{
		#region VariableAttribute
		/// <summary>
		/// The variable id
		/// </summary>
		public const ushort VariableId = 777;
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
		public LineHorSensor2( )
		{
			// Row 0 is the default until a value is set or parsed.
			_value = new TU16(0);
		}
		/// <summary>
		/// Constructor/
		/// </summary>
		public LineHorSensor2(TU16 value)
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
			// A constant hash keeps the hash consistent with Equals while Value stays settable.
			// All instances land in one bucket.
			return 0;
		}

		///<summary>
		///Checks to see if two objects are identical
		///</summary>
		public override bool Equals( object obj )
		{
			if (obj == null)
				return false;
			// Only exact LineHorSensor2 instances compare by value. Other types use base equality.
			if (obj.GetType( ) != typeof( LineHorSensor2 ))
				return base.Equals( obj );
			LineHorSensor2 obj1 = (LineHorSensor2) obj;
			if (!_value.Equals( obj1._value ))
				return false;

			return true;
		}

		///<summary>
		///Overridden == operator
		///</summary>
		public static bool operator== (LineHorSensor2 a, LineHorSensor2 b)
		{
			// Two nulls are equal. Null only on the left is unequal. Null only on the right goes
			// through Equals and gives false.
			if ((Object) a == null && (Object) b == null)
				return true;

			if ((Object) a == null)
				return false;
			return a.Equals( b );
		}

		///<summary>
		///Overridden not equals operator
		///</summary>
		public static bool operator!= (LineHorSensor2 a, LineHorSensor2 b)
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
				// A failed read is flagged invalid and rethrown with its original stack trace.
				Parsed = ParsedStatus.DataInvalid;
				throw;
			}
		}




		#endregion Methods
	}
}
