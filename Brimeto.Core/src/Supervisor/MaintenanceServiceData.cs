/*
 * Holds service information as a serializable variable: a service period in minutes and a list of
 * the times at which services were performed. The list is kept as a TArray so it serializes
 * through TArray's own format. The PerformedServices property exposes it as a plain array through
 * explicit conversions. Serialization writes and reads the period first and then the list, and
 * Equals compares the same two fields.
 */
#pragma warning disable 1591

namespace Brimeto.Core.Supervisor
{
    using Brimeto.Core.CommonTypes;
	using System.ComponentModel;
	using System;
    using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	/// <summary>
	/// Contains service information
	/// </summary>
	[Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Contains service information")] 
	public class MaintenanceServiceData : VariableType
	{
		/// <summary>
		/// Returned by Variable_Id for every instance of this type.
		/// </summary>
		public const ushort VariableId = 0xFF0D;

		private TU32						servicePeriod;
		private TArray<TSyncTime>			performedServices;

		public MaintenanceServiceData()
		{
			// Both fields start as empty wrappers, so a new instance can be compared or written at
			// once.
			servicePeriod                   = new TU32();
			performedServices               = new TArray<TSyncTime>();
		}

		public MaintenanceServiceData(
			TU32 servicePeriod, 
			TArray<TSyncTime> performedServices)
		{
			this.servicePeriod				= servicePeriod;
			this.performedServices			= performedServices;
		}


		/// <summary>
		/// The time in minutes between service
		/// </summary>
		[Description("The time in minutes between service")] 
		public TU32 ServicePeriod 
		{
			get{ return servicePeriod; }
			set{ servicePeriod = value;}
		}

		/// <summary>
		/// Holds the date and time for each service performed.
		/// </summary>
		[Description("Holds the date and time for each service performed.")] 
		public TSyncTime[] PerformedServices 
		{
			// Both directions use TArray's explicit conversions, so callers and property grids see
			// a TSyncTime array while the field stays a TArray.
			get{ return (TSyncTime[])performedServices; }
			set{ performedServices = (TArray<TSyncTime>)value;}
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
			// A single constant hash for all instances means hash lookups are decided by Equals.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{	
				return false;
			}
			// Only an exact FirmwarePackage-free type match, MaintenanceServiceData itself, takes
			// this branch; other types go to base.Equals.
			if(obj.GetType() == typeof(MaintenanceServiceData))
			{
				MaintenanceServiceData variableObj = (MaintenanceServiceData)obj;
				if (!servicePeriod.Equals(variableObj.servicePeriod)) 
				{ 
					return false; 
				}
				// The outcome depends on TArray's own Equals for the two service lists.
				if (!performedServices.Equals(variableObj.performedServices)) 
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

		public static bool operator ==(MaintenanceServiceData a, MaintenanceServiceData b)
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

			// a is non-null here, so (x, null) yields false through Equals, and (null, null)
			// returned true above.
			return a.Equals(b);
		}

		public static bool operator !=(MaintenanceServiceData a, MaintenanceServiceData b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// The period is written before the list, and ParseBinaryStream relies on that
				// order.
				servicePeriod.ToBinaryStream(writer);
				performedServices.ToBinaryStream(writer);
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
				// Reads follow the write order: the period first, then the list.
				Globals.UnPack(reader, out servicePeriod);
				Globals.UnPack(reader, out performedServices);
		    
				Parsed = ParsedStatus.Parsed;
			} 
            catch(Exception) 
            {
				// A period already read keeps its new value. The object is flagged as not parsed
				// and the exception propagates.
				Parsed = ParsedStatus.NotParsed;
				throw ;
			}	
		}	
	}
}

#pragma warning restore 1591
