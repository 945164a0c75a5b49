/*
 * Wraps a TArray of ExtrinsicCamProperties as the variable with id 6967 and converts it to and
 * from a binary stream. The public property exposes the list as a plain array, so every read and
 * write goes through conversions between TArray and that array type. Equality, hashing and Parsed
 * handling follow the same scheme as the other variables here.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;


namespace Brimeto.Sally.CameraS
{
	/// <summary>This variable contains List of extrinsic camera properties.</summary> 
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("A list of extrinsic camera properties, one for each camera")]

	public class Var_ExtrinsicCamPropertiesV2 : VariableType
	{
		#region Fields
		public const ushort VariableId = 6967;
		/// <summary>
		/// The initial null is replaced by both constructors; the parameterised one keeps whatever
		/// reference it is given, including null.
		/// </summary>
		TArray<ExtrinsicCamProperties> extrinsicCamProperties = null;
		#endregion
		#region Constructors
		public Var_ExtrinsicCamPropertiesV2()
		{
			extrinsicCamProperties = new Brimeto.Types.TArray<ExtrinsicCamProperties>();
		}
		public Var_ExtrinsicCamPropertiesV2(TArray<ExtrinsicCamProperties> extrinsicCamProperties)
		{
			this.extrinsicCamProperties = extrinsicCamProperties;
		}
		#endregion
		#region Public Members
		/// <summary>
		/// The getter and setter compile only through the conversions
		/// TArray&lt;ExtrinsicCamProperties&gt; provides to and from ExtrinsicCamProperties[].
		/// </summary>
		[Description("")]
		public ExtrinsicCamProperties[] ExtrinsicCamProperties { get { return extrinsicCamProperties; } set { extrinsicCamProperties = value; } }
		#endregion
		#region Overridable Methods
		public override ushort Variable_Id { get { return VariableId; } }
		public override ushort Category { get { return 0x01; } }
		public override byte Func_InterfaceId { get { return 0x1b; } }
		/// <summary>
		/// A constant hash keeps every instance consistent with Equals even when the list changes.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Var_ExtrinsicCamPropertiesV2))
			{
				Var_ExtrinsicCamPropertiesV2 var = (Var_ExtrinsicCamPropertiesV2)obj;

				// Whether two lists match is left to TArray's own Equals, so any
				// element-by-element comparison depends on that type.
				if (!this.extrinsicCamProperties.Equals(var.extrinsicCamProperties))
				{
					return false;
				}

				return true;
			}

			return base.Equals(obj);
		}
		public static bool operator ==(Var_ExtrinsicCamPropertiesV2 a, Var_ExtrinsicCamPropertiesV2 b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null && (object)b != null)
				return false;

			return a.Equals(b);
		}
		public static bool operator !=(Var_ExtrinsicCamPropertiesV2 a, Var_ExtrinsicCamPropertiesV2 b)
		{
			return !(a == b);
		}
		/// ToBinaryStrearm
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The list writes its own layout, and Globals.UnPack must read the same layout
				// back.
				extrinsicCamProperties.ToBinaryStream(writer);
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
				// The field is replaced through the out argument, and COMPLETE is set only after
				// the whole list has been read.
				Globals.UnPack(reader, out extrinsicCamProperties);
				Parsed = ParsedStatus.COMPLETE;
			}
			catch (Exception)
			{
				// Any unpacking error marks the variable FAILED and is rethrown.
				Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
		#endregion
	}
}
