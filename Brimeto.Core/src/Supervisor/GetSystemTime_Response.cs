/*
 * Defines the response to function 0x22, which returns the supervisor's system time. It carries a
 * TSyncTime followed by eight TU32 calendar fields: year, month, dayOfWeek, day, hour, minute,
 * second and milliSecond. ToBinaryStream writes the fields in that fixed order, and
 * ParseBinaryStream reads them back in the same order. The code does not check that the TSyncTime
 * and the separate calendar fields agree, or that any field lies within a calendar range. Parsed
 * becomes Ok only after all nine fields have been read.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{    
	#region Brimeto.Core.Supervisor.GetSystemTime_Response
	[Response()]
	[Description("Get the system time from the supervisor,") ]
	public class GetSystemTime_Response : DeviceResponse<GetSystemTime_Response>
	{	
		#region Func_id

		/// <summary>
		/// Function code returned by Func_Id.
		/// </summary>
		public const byte Id = (byte)0x22;		
		#endregion Func_id

		#region Private 	
	
	
		#region systemTime	
		/// <summary>
		/// Serialized before all the calendar fields, so it is the first item in the payload.
		/// </summary>
		private Brimeto.Core.CommonTypes.TSyncTime systemTime;	
		#endregion
	
	
		#region year	
		private TU32 year;	
		#endregion
	
	
		#region month	
		private TU32 month;	
		#endregion
	
	
		#region dayOfWeek	
		/// <summary>
		/// On the wire, dayOfWeek sits between month and day, not after day. Both serialization
		/// methods keep this position.
		/// </summary>
		private TU32 dayOfWeek;	
		#endregion
	
	
		#region day	
		private TU32 day;	
		#endregion
	
	
		#region hour	
		private TU32 hour;	
		#endregion
	
	
		#region minute	
		private TU32 minute;	
		#endregion
	
	
		#region second	
		private TU32 second;	
		#endregion
	
	
		#region milliSecond	
		private TU32 milliSecond;	
		#endregion
	
		#endregion Private 	
	
		#region Constructors
		#region Default

public GetSystemTime_Response()	{
	
	// Creates all nine field instances so that a default-built response has no null fields when
	// serialized.
	systemTime = new Brimeto.Core.CommonTypes.TSyncTime();	
	
	year = new TU32();	
	
	month = new TU32();	
	
	dayOfWeek = new TU32();	
	
	day = new TU32();	
	
	hour = new TU32();	
	
	minute = new TU32();	
	
	second = new TU32();	
	
	milliSecond = new TU32();	
				
	}						

#endregion Default
		#region Defined

/// <summary>Param constructor</summary>
/// <param name="systemTime">The given system time</param>
public GetSystemTime_Response(
	Brimeto.Core.CommonTypes.TSyncTime systemTime					, TU32 year					, TU32 month					, TU32 dayOfWeek					, TU32 day					, TU32 hour					, TU32 minute					, TU32 second					, TU32 milliSecond	)
{	
	// All nine values are stored as passed. No range check is made, so for example a month of 13
	// would be sent as is.
	this.systemTime = systemTime;	
	
	this.year = year;	
	
	this.month = month;	
	
	this.dayOfWeek = dayOfWeek;	
	
	this.day = day;	
	
	this.hour = hour;	
	
	this.minute = minute;	
	
	this.second = second;	
	
	this.milliSecond = milliSecond;	
				  
}   

			
#endregion Defined
		#endregion Constructors
		#region Public Properties	
	
	
	
		#region SystemTime
		/// <summary>get/set value for SystemTime, The given system time</summary>
		[Description("The given system time")]
		public Brimeto.Core.CommonTypes.TSyncTime SystemTime {
			get{ return systemTime; }
			set{ systemTime = value;}
		}
		#endregion
	
		#region Year
		/// <summary>get/set value for Year, </summary>
		[Description(null)]
		public TU32 Year {
			get{ return year; }
			set{ year = value;}
		}
		#endregion
	
		#region Month
		/// <summary>get/set value for Month, </summary>
		[Description(null)]
		public TU32 Month {
			get{ return month; }
			set{ month = value;}
		}
		#endregion
	
		#region DayOfWeek
		/// <summary>get/set value for DayOfWeek, </summary>
		[Description(null)]
		public TU32 DayOfWeek {
			get{ return dayOfWeek; }
			set{ dayOfWeek = value;}
		}
		#endregion
	
		#region Day
		/// <summary>get/set value for Day, </summary>
		[Description(null)]
		public TU32 Day {
			get{ return day; }
			set{ day = value;}
		}
		#endregion
	
		#region Hour
		/// <summary>get/set value for Hour, </summary>
		[Description(null)]
		public TU32 Hour {
			get{ return hour; }
			set{ hour = value;}
		}
		#endregion
	
		#region Minute
		/// <summary>get/set value for Minute, </summary>
		[Description(null)]
		public TU32 Minute {
			get{ return minute; }
			set{ minute = value;}
		}
		#endregion
	
		#region Second
		/// <summary>get/set value for Second, </summary>
		[Description(null)]
		public TU32 Second {
			get{ return second; }
			set{ second = value;}
		}
		#endregion
	
		#region MilliSecond
		/// <summary>get/set value for MilliSecond, </summary>
		[Description(null)]
		public TU32 MilliSecond {
			get{ return milliSecond; }
			set{ milliSecond = value;}
		}
		#endregion
	
	#endregion Public Properties	
	#region Overridden properties from Serialize.Root	
		
		#region IsInternal
		[DefaultValue(false)]
		public override bool IsInternal{
			get	{
				return false;
			}
		}	
		#endregion
		
		#region Func_id
		[Browsable(false)]
		public override byte Func_Id{
			get	{
				return GetSystemTime_Response.Id;
			}
		}	
		#endregion
		
		#region Func_name
		[Browsable(false)]
		public override string Func_Name{
			get	{
				return "GetSystemTime";
			}
		}	
		#endregion
		
		#region Func_Interface_id
		[Browsable(false)]
		public override byte Func_InterfaceId{
			get	{
				return 255;
			}
		}	
		#endregion
		
		#region DefaultTimeOut
		[Browsable(false)]
		public override TU16 DefaultTimeOut{
			get	{
				// This timeout value is smaller than the 3 and 5 used by the other supervisor
				// messages.
				return 2;
			}
		}	
		#endregion
	#endregion Overridden properties from Serialize.Root

	#region ToBinaryStream
	public override void ToBinaryStream(BinaryWriter writer)
	{
		try
		{	
			// The write order here defines the wire layout. It must match the UnPack sequence in
			// ParseBinaryStream field for field.
			systemTime.ToBinaryStream(writer);	
			year.ToBinaryStream(writer);	
			month.ToBinaryStream(writer);	
			dayOfWeek.ToBinaryStream(writer);	
			day.ToBinaryStream(writer);	
			hour.ToBinaryStream(writer);	
			minute.ToBinaryStream(writer);	
			second.ToBinaryStream(writer);	
			milliSecond.ToBinaryStream(writer);	
				
		}
		catch(Exception)
		{			
			// Rethrows unchanged. Fields written before the failure stay in the writer.
			throw;
		}
	}
	#endregion ToBinaryStream
	
	#region ParseBinaryStream
	public override void ParseBinaryStream(BinaryReader reader, int count)
	{
		try
		{			
			// Reads in the same order that ToBinaryStream writes. Swapping any two TU32 reads
			// would silently assign values to the wrong fields.
			Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out	systemTime);	
			Globals.UnPack<TU32>(reader, out	year);	
			Globals.UnPack<TU32>(reader, out	month);	
			Globals.UnPack<TU32>(reader, out	dayOfWeek);	
			Globals.UnPack<TU32>(reader, out	day);	
			Globals.UnPack<TU32>(reader, out	hour);	
			Globals.UnPack<TU32>(reader, out	minute);	
			Globals.UnPack<TU32>(reader, out	second);	
			Globals.UnPack<TU32>(reader, out	milliSecond);	
				
			// Set only after all nine reads succeed, so a short stream cannot leave the status at
			// Ok.
			Parsed = ParsedStatus.Ok;
		}
		catch (Exception)
		{
			// Marks the failure before rethrowing. Fields read before the error keep their new
			// values.
			Parsed = ParsedStatus.Error;			
			throw;
		}
	}	
	#endregion ParseBinaryStream
}
}
#endregion Brimeto.Core.Supervisor.GetSystemTime_Response
