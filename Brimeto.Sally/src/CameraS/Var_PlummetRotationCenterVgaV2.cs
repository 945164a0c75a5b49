/*
 * Stores a column and row pixel position as the variable with id 6968, defaulting to the centre of
 * a 640 by 480 VGA image. The two TU16 values are compared, written and read in that same order,
 * column first. Parsing records COMPLETE or FAILED in Parsed.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;


namespace Brimeto.Sally.CameraS
{
	/// <summary>This variable contains X and Y cordinates (in pixels) that make up the plumbline rotation center for the plummet (All camers).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("The intersection between the rotationaxis of the instrument and the sensor plane expressed in VGA coordinates. (Center would be 640/2, 480/2 for an ideal instrument)")]

	public class Var_PlummetRotationCenterVgaV2 : VariableType
	{
		#region Fields
		public const ushort VariableId = 6968;
		/// <summary>
		/// Column then row is the order used by Equals, ToBinaryStream and ParseBinaryStream alike.
		/// </summary>
		TU16 column, row;
		#endregion
		#region Constructors
		public Var_PlummetRotationCenterVgaV2()
		{
			// The defaults are the ideal centre: 640/2 = 320 columns and 480/2 = 240 rows.
			column = new TU16((ushort)320);
			row = new TU16((ushort)240);
		}
		/// <summary>
		/// Keeps the given TU16 references as they are.
		/// </summary>
		public Var_PlummetRotationCenterVgaV2(TU16 column, TU16 row)
		{
			this.column = column;
			this.row = row;
		}
		#endregion
		#region Public Members
		[Description("Ideal value would be 640/2")]
		public TU16 Column { get { return column; } set { column = value; } }
		[Description("Ideal value would be 480/2")]
		public TU16 Row { get { return row; } set { row = value; } }
		#endregion
		#region Overridable Methods
		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 0x01; } }
		public override byte Func_InterfaceId { get { return 0x1b; } }
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Var_PlummetRotationCenterVgaV2))
			{
				Var_PlummetRotationCenterVgaV2 var = (Var_PlummetRotationCenterVgaV2)obj;

				// Column is checked first, and a mismatch returns false without looking at row.
				if (!this.column.Equals(var.column))
					return false;

				if (!this.row.Equals(var.row))
					return false;

				return true;
			}

			return base.Equals(obj);
		}
		/// <summary>
		/// Two nulls are equal, and a null left side is unequal to anything else; a non-null left
		/// side defers to Equals.
		/// </summary>
		public static bool operator ==(Var_PlummetRotationCenterVgaV2 a, Var_PlummetRotationCenterVgaV2 b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null && (object)b != null)
				return false;

			return a.Equals(b);
		}
		public static bool operator !=(Var_PlummetRotationCenterVgaV2 a, Var_PlummetRotationCenterVgaV2 b)
		{
			return !(a == b);
		}
		/// ToBinaryStrearm
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Column must be written before row, because ParseBinaryStream reads them in that
				// order; swapping either side would exchange the two coordinates.
				column.ToBinaryStream(writer);
				row.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// ParseBinaryStream
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The values are consumed in sequence, so if reading row throws, column already
				// holds the new value while Parsed becomes FAILED.
				Globals.UnPack(reader, out column);
				Globals.UnPack(reader, out row);
				Parsed = ParsedStatus.COMPLETE;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
}
