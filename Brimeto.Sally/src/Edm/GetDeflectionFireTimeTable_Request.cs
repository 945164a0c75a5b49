/*
 * Builds and parses the request that asks the device for the fire time table of one interleave
 * level. Its only payload is the InterleaveLevel value. ToBinaryStream writes it with
 * CalrivoSerializeRoot.WriteEnum, and ParseBinaryStream reads it back with ReadEnum into the same
 * field, so both sides must use the same helper and enum type. Id 5 and Func_Name match
 * GetDeflectionFireTimeTable_Response, which carries the table back.
 */
#pragma warning disable 1591
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;
using Brimeto.Sally.Edm;

namespace Brimeto.Sally.Edm
{
	[Request]
    /// <summary>
    /// Read out complete fire time table for one interleave level (160 values)
    /// </summary>
	[Description("Read out complete fire time table for one interleave level (160 values)")]
	public class GetDeflectionFireTimeTable_Request : DeviceRequest<GetDeflectionFireTimeTable_Request>
	{
		public const byte Id = 5;
		private InterleaveLevel interleaveLevel;
		#region ctor
		public GetDeflectionFireTimeTable_Request() 
		{
			// Starts at the enum's zero value until a caller sets InterleaveLevel or a parse
			// overwrites it.
			this.interleaveLevel = (InterleaveLevel)0;
		}
		public GetDeflectionFireTimeTable_Request(InterleaveLevel interleaveLevel) 
		{
			this.interleaveLevel = interleaveLevel;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// Which interleave level you want to read fire table  from.
        /// </summary>
		[Description("Which interleave level you want to read fire table  from.")]
		public Brimeto.Sally.Edm.InterleaveLevel InterleaveLevel
		{
			get { return interleaveLevel; }
			set { interleaveLevel = value; }
		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		#endregion properties
		#region DeviceRequest<> override properties
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "GetDeflectionFireTimeTable";
			}
		}
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 11;
			}
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)0;
			}
		}
		#endregion DeviceRequest<> override properties
		#region functions
		
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<InterleaveLevel>(interleaveLevel, writer);
			}
			catch (System.Exception exc)
			{
				throw;
			}
		}
		public override void ParseBinaryStream (System.IO.BinaryReader reader, int count)
		{
			try
			{
					// If ReadEnum throws, the field keeps its previous value and the catch below
					// records the failure.
					interleaveLevel = (InterleaveLevel)CalrivoSerializeRoot.ReadEnum<InterleaveLevel>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// Status is set before the rethrow, so a caller that catches the exception can
				// still see that parsing failed. A bare throw keeps the original stack trace.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
	} // end class
} // end namespace

#pragma warning restore 1591
