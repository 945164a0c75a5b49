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
    /// Loads values to fire time table for given interleave level.
    /// </summary>
	[Description("Loads values to fire time table for given interleave level.")]
	public class SetDeflectionFireTimeTable_Request : DeviceRequest<SetDeflectionFireTimeTable_Request>
	{
		/// <summary>
		/// Must equal SetDeflectionFireTimeTable_Response.Id so the reply pairs with its request.
		/// </summary>
		public const byte Id = 4;
		private InterleaveLevel interleaveLevel;
		private TArray<AddressData> values;
		#region ctor
		public SetDeflectionFireTimeTable_Request() 
		{
			// Level 0 is the default when no level is set.
			this.interleaveLevel = (InterleaveLevel)0;
			// An empty table is the default, so a request without Values sends no entries.
			this.values = new TArray<AddressData>();
		}
		public SetDeflectionFireTimeTable_Request(InterleaveLevel interleaveLevel, TArray<AddressData> values) 
		{
			this.interleaveLevel = interleaveLevel;
			this.values = values;
		}
		#endregion ctor
		#region properties
		/// <summary>
        /// Which interleave level given table is valid for.
        /// </summary>
		[Description("Which interleave level given table is valid for.")]
		public Brimeto.Sally.Edm.InterleaveLevel InterleaveLevel
		{
			get { return interleaveLevel; }
			set { interleaveLevel = value; }
		}
		/// <summary>
        /// Address is position in fire time list (0-159). (0-19: Facet 1)...(140 - 159: Facet 8). Data is time to next shot e.g. value to address 0
        /// is delay from start shot to 2nd shot. Unit for delay is 10ns and valid range is (2500 - 5000) there 2500 = 25.00us and
        /// 5000 = 50.00us. (3750 = 37.50us).
        /// </summary>
		[Description("Address is position in fire time list (0-159). (0-19: Facet 1)...(140 - 159: Facet 8). Data is time to next shot e.g. value to address 0\nis delay from start shot to 2nd shot. Unit for delay is 10ns and valid range is (2500 - 5000) there 2500 = 25.00us and\n5000 = 50.00us. (3750 = 37.50us).")]
		public Brimeto.Sally.Edm.AddressData[] Values
		{
			// Address 0-159 gives 20 entries for each of the 8 facets; facet 3, for example, uses
			// addresses 40-59. A delay of 3750 counts of 10ns is 37.5us.
			get { return (Brimeto.Sally.Edm.AddressData[])values; }
			set { values = (TArray<AddressData>)value; }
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
				return "SetDeflectionFireTimeTable";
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
				// The level goes first and the table second; ParseBinaryStream reads them in this
				// order, so the two methods must keep the same sequence.
				CalrivoSerializeRoot.WriteEnum<InterleaveLevel>(interleaveLevel, writer);
				// The table is written as given, with no check of the address range or the
				// 2500-5000 delay range.
				values.ToBinaryStream(writer);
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
					// Reads the level first, to match the write order in ToBinaryStream.
					interleaveLevel = (InterleaveLevel)CalrivoSerializeRoot.ReadEnum<InterleaveLevel>(reader);
				// Reads the table after the level; if the two reads are swapped, the bytes are
				// misread.
				Brimeto.Types.Globals.UnPack<TArray<Brimeto.Sally.Edm.AddressData>>(reader, out values);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception exc)
			{
				// The failure is flagged before the rethrow, so a table that was only half read
				// does not count as parsed.
				Parsed = ParsedStatus.FailedInParsing;
				throw;
			}
		}
		#endregion functions
	} // end class
} // end namespace

#pragma warning restore 1591
