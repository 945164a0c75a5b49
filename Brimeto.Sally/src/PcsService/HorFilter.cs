/*
 * Wraps one TU32 value as a Pcs device variable with id 0x301, filed under the NetSil message
 * category. ToBinaryStream writes the value, and ParseBinaryStream reads it back and sets Parsed
 * to Ok, or to Error before rethrowing. Equals compares the wrapped values of two HorFilter
 * objects, and == handles a null on either side. GetHashCode returns a constant.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsService
{

	#region Variable HorFilter

	/// <summary>
	/// Specifies which type of servo filter to use.
	/// </summary>
	[Variable()]
    [Description("Specifies which type of servo filter to use.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class HorFilter : VariableType
	{
		/// <summary>
		/// Identifies this variable on the Pcs interface; Variable_Id returns it.
		/// </summary>
		public const UInt16 VariableId = 0x301;

		/// <summary>
		/// The single wrapped value; it is both the serialized payload and the only thing compared
		/// by Equals.
		/// </summary>
		TU32 value;
		public HorFilter()
		{
			// A new instance starts at TU32(0).
			value = new TU32(0);
		}

		public HorFilter(TU32 value)
		{
			this.value = value; 
        }

		/// <summary>
		/// Use a figure 0 - 4. 3 is for instrument without covvers. 4 is
        /// the performance filters.
		/// </summary>
        [Description("Use a figure 0 - 4. 3 is for instrument without covvers. 4 is the performance filters.")]
		public TU32 Value
		{
			get { return value; }
            set { this.value = value; }
        }

		#region Properties

		#region Overwritten from baseclass

		public override UInt16 Variable_Id
		{
			get { return VariableId; }
		}

		public override UInt16 Category
		{
			// The category is taken from the NetSil member of NetMsgCategory, cast to UInt16.
			get { return (UInt16)Brimeto.Types.Transport.NetMsgCategory.NetSil; }
		}

		public override byte Func_InterfaceId
		{
			get { return (byte)Brimeto.Types.TypeInterfaces.Pcs; }
		}

		#endregion // Overwritten from baseclass

		#endregion // Properties

		#region Public methods

		/// <summary>
        /// OPTIONAL. Do not use.
		/// </summary>
		override public Int32 GetHashCode()
		{
			// A constant zero keeps equal objects with equal hashes, but places every HorFilter in
			// the same hash bucket.
			return 0;
		}

		/// <summary>
        /// OPTIONAL. Do not use.
		/// </summary>
		override public bool Equals(Object obj) 
		{
			if (null == obj) 
			{
				return false;
			}
			// Only an exact HorFilter type is compared by value; a subclass instance falls through
			// to base.Equals.
			if(obj.GetType() == typeof(HorFilter))
			{
				HorFilter other = (HorFilter)obj;
				if(!this.value.Equals(other.value))
					return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator==(HorFilter a,HorFilter b) 
		{
			// Two nulls are equal, and a null left side against a non-null right side is unequal.
			if ((object)a == null && (object)b == null) 
			{
				return true;
			}
			if ((object)a == null) 
			{
				return false;
			}
			// Equals returns false for a null right side, so a non-null left against null gives
			// false.
			return a.Equals(b);
		}

		public static bool operator!=(HorFilter a,HorFilter b) 
		{
			return !(a == b);
		}

		#endregion // Public methods

		#region Internal methods

		#region Overwritten from DeviceValueType

		/// <summary>
		/// Serializes this object 
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				value.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
        /// Deserializes this objects content
		/// </summary>
		/// <param name="reader"></param>
        /// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				// The value is unpacked straight into the field, and count is not consulted.
				Globals.UnPack(reader, out value);
				Parsed = Brimeto.Types.ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.Error;
				throw;
			}
		}
		#endregion // Overwritten from DeviceValueType
		
		#endregion // Internal methods

	}
	#endregion // Variable HorFilter

}
