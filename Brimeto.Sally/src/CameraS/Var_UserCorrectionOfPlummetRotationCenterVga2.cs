using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
	#region TypeConverter
	#endregion Type Converter

	#region UITypeEditor
	#endregion UITypeEditor

	/// <summary>Field calibration of the Plummet rotation center pixel. The value is added to the factory calibration in Var_PlummetRotationCenterVga(V2)</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable()]
	[Description("Field calibration of the Plummet rotation center pixel. The value is added to the factory calibration in Var_PlummetRotationCenterVga(V2)")]
	public class Var_UserCorrectionOfPlummetRotationCenterVga2 : VariableType
	{
		/// <summary>
		/// Id 6978 in category 8 on interface 27, unlike the category 1 compensation variables.
		/// </summary>
		public const ushort VariableId = 6978;
		/// <summary>
		/// A signed 16-bit pixel offset, so each value lies in -32768..32767. It is added to the
		/// factory centre: a factory column of 320 with Column -3 gives 317.
		/// </summary>
		private TS16 column = null;
		private TS16 row = null;

		/// <summary>
		/// Zero offsets leave the factory calibration unchanged, which is the ideal value.
		/// </summary>
		public Var_UserCorrectionOfPlummetRotationCenterVga2()
		{
			column = new TS16((Int16)0); //[Pixel] 
			row = new TS16((Int16)0); //[Pixel] 
		}

		/// <summary>
		/// Offsets are stored as given. A null one makes Equals and ToBinaryStream throw.
		/// </summary>
		public Var_UserCorrectionOfPlummetRotationCenterVga2(
			TS16 column,
			TS16 row
		)
		{
			this.column = column;
			this.row = row;
		}

		/// <summary>Addition to the column in PlummetRotationCenterVga, ideal value would be 0. [pixels]</summary>
		[System.ComponentModel.Description("Addition to the column in PlummetRotationCenterVga, ideal value would be 0. [pixels]")]
		public TS16 Column { get { return column; } set { column = value; } }

		/// <summary>Addition to the row in PlummetRotationCenterVga, ideal value would be 0. [pixels]</summary>
		[System.ComponentModel.Description("Addition to the row in PlummetRotationCenterVga, ideal value would be 0. [pixels]")]
		public TS16 Row { get { return row; } set { row = value; } }

		public override ushort Variable_Id { get { return VariableId; } }
		public override UInt16 Category { get { return 8; } }
		public override Byte Func_InterfaceId { get { return 27; } }
		/// <summary>
		/// A constant hash keeps hashing consistent with the field-by-field Equals after any change
		/// to Column or Row.
		/// </summary>
		public override int GetHashCode() { return 0; }
		public override bool Equals(System.Object obj) 
		{
			if (obj == null)
				return false;
			// Offsets compare by value only for this exact type. Anything else uses base.Equals.
			if (obj.GetType() == typeof(Var_UserCorrectionOfPlummetRotationCenterVga2))
			{
				Var_UserCorrectionOfPlummetRotationCenterVga2 inst = (Var_UserCorrectionOfPlummetRotationCenterVga2)obj;
				if(!column.Equals(inst.column))    return false;
				if(!row.Equals(inst.row))    return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_UserCorrectionOfPlummetRotationCenterVga2 a, Var_UserCorrectionOfPlummetRotationCenterVga2 b) 
		{
			// If both are null, or both are same instance, return true
			if (ReferenceEquals(a,b))
				return true;
			// If one is null, but not both, return false
			if (((object)a == null) || ((object)b == null))
				return false; 
			return a.Equals(b);
		}

		public static bool operator !=(Var_UserCorrectionOfPlummetRotationCenterVga2 a, Var_UserCorrectionOfPlummetRotationCenterVga2 b)
		{
			return !(a == b);
		}

		#region CalrivoBinReaderWriter

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Column precedes Row on the wire, the same order ParseBinaryStream reads them.
				column.ToBinaryStream(writer);
				row.ToBinaryStream(writer);
			}
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

		/// <summary>
		/// count is not used. A failed read sets Parsed to Failure and the exception propagates.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TS16>(reader, out column);
				Globals.UnPack<TS16>(reader, out row);
				this.Parsed = ParsedStatus.Success;
			}
			catch (System.Exception /*e*/)
			{
				this.Parsed = ParsedStatus.Failure;
				throw;
			}
		}

		#endregion

	
	} // End VariableType

} // End namespace
