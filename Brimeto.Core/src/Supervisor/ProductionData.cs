#pragma warning disable 1591

namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System;
    using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	/// <summary>
	/// Data variable used by production
	/// </summary>
	[Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Data variable used by production")] 
	public class ProductionData : VariableType
	{
		/// <summary>
		/// Fixed identifier for the production record. It has category 2, like the display and
		/// firmware records.
		/// </summary>
		public const ushort VariableId = 0xFF08;

		private TStringA					productionNumber;
		private TBool						prototypeInstrument;

		/// <summary>
		/// Both fields start as empty values, so a default instance can be compared and written.
		/// </summary>
		public ProductionData()
		{
			productionNumber                = new TStringA();
			prototypeInstrument             = new TBool();
		}

		/// <summary>
		/// Arguments are stored as given, with no null check. A null field makes Equals and
		/// ToBinaryStream throw NullReferenceException.
		/// </summary>
		public ProductionData(
			TStringA productionNumber, 
			TBool prototypeInstrument)
		{
			this.productionNumber			= productionNumber;
			this.prototypeInstrument		= prototypeInstrument;
		}


		/// <summary>
		/// Production serial number used until the finite instrument serial number has been decided
		/// </summary>
		[Description("Production serial number used until the finite instrument serial number has been decided")] 
		public TStringA ProductionNumber 
		{
			get{ return productionNumber; }
			set{ productionNumber = value;}
		}

		/// <summary>
		/// Value informs whether the instrument is a protoype or not
		/// </summary>
		[Description("Value informs whether the instrument is a protoype or not")] 
		public TBool PrototypeInstrument 
		{
			get{ return prototypeInstrument; }
			set{ prototypeInstrument = value;}
		}

		public override ushort Variable_Id 
		{
			get {	return VariableId;	}
		}

		public override ushort Category 
		{
			get {	return 2;}
		}

		public override byte Func_InterfaceId 
		{
            get { return 255; }
		}

		/// <summary>
		/// We want to be able to trust there are no GetHashCode collisions for
		/// compound types.
		/// </summary>
		public override int GetHashCode()
		{
			// All instances return the same hash, which stays consistent with field-by-field
			// Equals even after a setter replaces a field.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{	
				return false;
			}
			// Only an exact type match is compared field by field. Other types are left to the
			// base comparison.
			if(obj.GetType() == typeof(ProductionData))
			{
				ProductionData variableObj = (ProductionData)obj;
				if (!productionNumber.Equals(variableObj.productionNumber)) 
				{ 
					return false; 
				}
				if (!prototypeInstrument.Equals(variableObj.prototypeInstrument)) 
				{ 
					return false; 
				}
				return true;
			}
			else
			{
				return base.Equals (obj);
			}
		}

		public static bool operator ==(ProductionData a, ProductionData b)
		{
			// If both are null, return true.
			if (((object)a == null) && ((object)b == null))
			{
				return true;
			}

		    // If only a is null, return false.
		    if ((object)a == null)
			{
				return false;
			}

			// b may still be null here, and Equals returns false for it.
			return a.Equals(b);
		}

		public static bool operator !=(ProductionData a, ProductionData b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// The production number is written before the prototype flag, and
				// ParseBinaryStream reads them in the same order.
				productionNumber.ToBinaryStream(writer);
				prototypeInstrument.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
		    try 
		    {
				Globals.UnPack(reader, out productionNumber);
				Globals.UnPack(reader, out prototypeInstrument);
		    
				// The record is marked parsed only after both fields were read. Any failure marks
				// it not parsed and rethrows.
				Parsed = ParsedStatus.Parsed;
			} 
            catch(Exception) 
            {
				Parsed = ParsedStatus.NotParsed;
				throw ;
			}	
		}	
	}
}

#pragma warning restore 1591
