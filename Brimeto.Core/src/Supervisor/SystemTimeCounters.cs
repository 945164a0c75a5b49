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
	public class SystemTimeCounters : VariableType
	{
		/// <summary>
		/// This record uses category 4, unlike the display, firmware, production and service data
		/// records, which use 2.
		/// </summary>
		public const ushort VariableId = 0xFF09;

		/// <summary>
		/// Uptime in minutes. One year of continuous running is 525600 minutes, and the 32-bit
		/// maximum of 4294967295 minutes is about 8171 years.
		/// </summary>
		private TU32						systemUptime;
		/// <summary>
		/// This is an independent counter. Nothing here keeps it at or below systemUptime.
		/// </summary>
		private TU32						lastServiceUptime;

		public SystemTimeCounters()
		{
			systemUptime                    = new TU32();
			lastServiceUptime               = new TU32();
		}

		public SystemTimeCounters(
			TU32 systemUptime, 
			TU32 lastServiceUptime)
		{
			this.systemUptime				= systemUptime;
			this.lastServiceUptime			= lastServiceUptime;
		}


		/// <summary>
		/// The total time in minuites that the system has been running.
		/// </summary>
		[Description("The total time in minuites that the system has been running.")] 
		public TU32 SystemUptime 
		{
			get{ return systemUptime; }
			set{ systemUptime = value;}
		}

		/// <summary>
		/// Total time in minutes that the system has been running since the alst service was performed.
		/// </summary>
		[Description("Total time in minutes that the system has been running since the alst service was performed.")] 
		public TU32 LastServiceUptime 
		{
			get{ return lastServiceUptime; }
			set{ lastServiceUptime = value;}
		}

		public override ushort Variable_Id 
		{
			get {	return VariableId;	}
		}

		public override ushort Category 
		{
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
			if(obj.GetType() == typeof(SystemTimeCounters))
			{
				SystemTimeCounters variableObj = (SystemTimeCounters)obj;
				if (!systemUptime.Equals(variableObj.systemUptime)) 
				{ 
					return false; 
				}
				if (!lastServiceUptime.Equals(variableObj.lastServiceUptime)) 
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

		public static bool operator ==(SystemTimeCounters a, SystemTimeCounters b)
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

		public static bool operator !=(SystemTimeCounters a, SystemTimeCounters b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// Total uptime is written before the since-service uptime, and ParseBinaryStream
				// reads them in the same order.
				systemUptime.ToBinaryStream(writer);
				lastServiceUptime.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out systemUptime);
				Globals.UnPack(reader, out lastServiceUptime);
		    
				// The record is marked parsed only after both counters were read. Any failure
				// marks it not parsed and rethrows.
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
