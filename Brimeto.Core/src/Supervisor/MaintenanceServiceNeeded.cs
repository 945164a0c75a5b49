/*
 * Wraps one boolean service flag as a serializable variable. Its single field is written and read
 * alone, compared in Equals, and exposed through ServiceNeeded. The == and != operators delegate
 * to Equals.
 */
#pragma warning disable 1591

namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System;
    using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;
	
	[Variable]
	[Description("")] 
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class MaintenanceServiceNeeded : VariableType
	{
		public const ushort VariableId = 0xFF0A;

		private TBool						serviceNeeded;

		public MaintenanceServiceNeeded()
		{
			// The flag starts as an empty wrapper, so a new instance can be serialized or compared
			// at once.
			serviceNeeded                   = new TBool();
		}

		public MaintenanceServiceNeeded(
			TBool serviceNeeded)
		{
			this.serviceNeeded				= serviceNeeded;
		}


		/// <summary>
		/// Indicates if the instrument needs service
		/// </summary>
		[Description("Indicates if the instrument needs service")] 
		public TBool ServiceNeeded 
		{
			get{ return serviceNeeded; }
			set{ serviceNeeded = value;}
		}

		public override ushort Variable_Id 
		{
			get {	return VariableId;	}
		}

		public override ushort Category 
		{
			// Returns 4, while the firmware package and service data variables here return 2.
			get {	return 4;}
		}

		public override byte Func_InterfaceId 
		{
			get {	return 255;}
		}

		/// <summary>
		/// We want to be able to trust there are no GetHashCode collisions for
		/// compound types.
		/// </summary>
		public override int GetHashCode()
		{
			// All instances share this hash, so hash-based lookups rely on Equals alone.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{	
				return false;
			}
			// Only an exact MaintenanceServiceNeeded type match compares the flag; other types go
			// to base.Equals.
			if(obj.GetType() == typeof(MaintenanceServiceNeeded))
			{
				MaintenanceServiceNeeded variableObj = (MaintenanceServiceNeeded)obj;
				if (!serviceNeeded.Equals(variableObj.serviceNeeded)) 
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

		public static bool operator ==(MaintenanceServiceNeeded a, MaintenanceServiceNeeded b)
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

			// a is non-null here. b being null makes Equals return false, and (null, null) already
			// returned true.
			return a.Equals(b);
		}

		public static bool operator !=(MaintenanceServiceNeeded a, MaintenanceServiceNeeded b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				serviceNeeded.ToBinaryStream(writer);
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
				// The flag is the whole payload, so the read consumes exactly what ToBinaryStream
				// wrote.
				Globals.UnPack(reader, out serviceNeeded);
		    
				Parsed = ParsedStatus.Parsed;
			} 
            catch(Exception) 
            {
				// The object is flagged as not parsed before the exception goes to the caller.
				Parsed = ParsedStatus.NotParsed;
				throw ;
			}	
		}	
	}
}

#pragma warning restore 1591
